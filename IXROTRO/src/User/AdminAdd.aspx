<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminAdd.cs" Inherits="IXROTRO.AdminSoft.User.AdminAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加管理员</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function saveadmin() {
            var f = document.form1;
            if ($.trim(f.username.value) == '') { alert('请填写用户名'); f.username.focus(); return; }
            if (f.password.value == '') { alert('请填写密码'); f.password.focus(); return; }
            if (f.password.value != f.password2.value) { alert('两次输入的密码不一致'); f.password2.focus(); return; }
            checkfree('AdminSetting.aspx?Action=usercheck&UserName=' + encodeURIComponent(f.username.value), '该用户名已存在，请换一个', function () {
                submiturl('AdminSetting.aspx?Action=add', 'Load.aspx?', '添加成功', '添加失败', false, '', 'form1', '', '');
            });
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">用户名：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="username" id="username" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password" id="password" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">确认密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password2" id="password2" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">姓名：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="name" id="name" size="30" maxlength="50" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">性别：</td>
                <td class="trtitle02"><input type="radio" name="sex" value="1" checked="checked" /> 男&nbsp; <input type="radio" name="sex" value="0" /> 女</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">管理组：</td>
                <td class="trtitle02"><select name="powergroup" id="powergroup"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">录入方式：</td>
                <td class="trtitle02"><input type="radio" name="inputclassid" value="1" checked="checked" /> 直接发布&nbsp; <input type="radio" name="inputclassid" value="0" /> 需审核</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:saveadmin();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
