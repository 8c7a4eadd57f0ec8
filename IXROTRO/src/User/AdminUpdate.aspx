<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.User.AdminUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改管理员</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function saveadmin() {
            var f = document.form1;
            if (f.password.value == '') { alert('请填写密码'); f.password.focus(); return; }
            if (f.password.value != f.password2.value) { alert('两次输入的密码不一致'); f.password2.focus(); return; }
            submiturl('AdminSetting.aspx?Action=update', 'Load.aspx?', '修改成功', '修改失败', false, '', 'form1', '', '');
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="Id" id="Id" value="<%= modelAdmin.id %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">用户名：</td>
                <td class="trtitle02"><b><%= Server.HtmlEncode(modelAdmin.username) %></b></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password" id="password" size="30" maxlength="50" /><span class="cautiontitle2">* 保存时密码一并更新，请填写新密码或原密码</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">确认密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password2" id="password2" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">姓名：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="name" id="name" size="30" maxlength="50" value="<%= Server.HtmlEncode(modelAdmin.name) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">性别：</td>
                <td class="trtitle02"><input type="radio" name="sex" value="1"<%= modelAdmin.sex == 1 ? " checked=\"checked\"" : "" %> /> 男&nbsp; <input type="radio" name="sex" value="0"<%= modelAdmin.sex != 1 ? " checked=\"checked\"" : "" %> /> 女</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">管理组：</td>
                <td class="trtitle02"><select name="powergroup" id="powergroup"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">录入方式：</td>
                <td class="trtitle02"><input type="radio" name="inputclassid" value="1"<%= modelAdmin.inputclassid == 1 ? " checked=\"checked\"" : "" %> /> 直接发布&nbsp; <input type="radio" name="inputclassid" value="0"<%= modelAdmin.inputclassid != 1 ? " checked=\"checked\"" : "" %> /> 需审核</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:saveadmin();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
