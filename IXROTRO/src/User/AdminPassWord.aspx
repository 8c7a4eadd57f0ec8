<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminPassWord.aspx.cs" Inherits="IXROTRO.AdminSoft.User.AdminPassWord" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改密码</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        function checkpassword() {
            var f = document.getElementById('mainform');
            if (f.password1.value == '') { alert('请填写原密码'); f.password1.focus(); return false; }
            if (f.password.value == '') { alert('请填写新密码'); f.password.focus(); return false; }
            if (f.password.value != f.password2.value) { alert('两次输入的新密码不一致'); f.password2.focus(); return false; }
            return true;
        }
    </script>
</head>
<body class="digbody">
    <form id="mainform" runat="server">
        <input type="hidden" id="username" runat="server" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" style="min-height:<%= DigHeight > 0 ? DigHeight - 20 : 200 %>px">
            <tr class="trstyle2">
                <td class="trtitle01">用户名：</td>
                <td class="trtitle02"><b><%= Server.HtmlEncode(modelAdmin.username) %></b> <%= ErrConter %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">原密码：</td>
                <td class="trtitle02"><input type="password" id="password1" runat="server" class="infoInput" size="25" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">新密码：</td>
                <td class="trtitle02"><input type="password" id="password" runat="server" class="infoInput" size="25" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">确认新密码：</td>
                <td class="trtitle02"><input type="password" id="password2" runat="server" class="infoInput" size="25" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">姓名：</td>
                <td class="trtitle02"><input type="text" id="name" runat="server" class="infoInput" size="25" maxlength="50" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">性别：</td>
                <td class="trtitle02"><input type="radio" name="sex" value="1"<%= modelAdmin.sex == 1 ? " checked=\"checked\"" : "" %> /> 男&nbsp; <input type="radio" name="sex" value="0"<%= modelAdmin.sex != 1 ? " checked=\"checked\"" : "" %> /> 女</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><asp:Button ID="Submit" runat="server" CssClass="botton" OnClick="Button1_Click" OnClientClick="return checkpassword();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
