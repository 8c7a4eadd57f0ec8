<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="IXROTRO.AdminSoft.Login" %>
<%@ Register Src="Control/IE6JR.ascx" TagName="IE6JR" TagPrefix="uc1" %>
<%@ Register Src="Control/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>管理员登录</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
</head>
<body class="loginbody">
    <uc1:IE6JR ID="IE6JR1" runat="server" />
    <form id="loginform" runat="server">
    <div class="loginbox">
        <h1>网站管理平台</h1>
        <table class="logintable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">用户名：</td>
                <td class="trtitle02"><asp:TextBox ID="username" runat="server" CssClass="input" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td class="trtitle01">密　码：</td>
                <td class="trtitle02"><asp:TextBox ID="password" runat="server" CssClass="input" MaxLength="50" TextMode="Password"></asp:TextBox></td>
            </tr>
            <tr id="CerCode" runat="server">
                <td class="trtitle01" runat="server">证书码：</td>
                <td class="trtitle02" runat="server"><asp:TextBox ID="txtCertCode" runat="server" CssClass="input" MaxLength="50" TextMode="Password"></asp:TextBox></td>
            </tr>
            <tr id="isseccode" runat="server">
                <td class="trtitle01" runat="server">验证码：</td>
                <td class="trtitle02" runat="server"><asp:TextBox ID="txtSeCcode" runat="server" CssClass="input seccode" MaxLength="4" autocomplete="off"></asp:TextBox>
                    <img class="seccodeimg" src="/Common/ybbwebrandomcode_web.ashx" alt="验证码" title="看不清？点击换一张" onclick="this.src='/Common/ybbwebrandomcode_web.ashx?'+Math.random();" /></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><asp:Button ID="Button1" runat="server" CssClass="botton" OnClick="Button1_Click" /></td>
            </tr>
        </table>
    </div>
    </form>
    <uc1:Bottom ID="Bottom1" runat="server" />
</body>
</html>
