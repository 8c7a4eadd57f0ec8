<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Message.aspx.cs" Inherits="IXROTRO.AdminSoft.Admin_Message" %>
<%@ Register Src="Control/IE6JR.ascx" TagName="IE6JR" TagPrefix="uc1" %>
<%@ Register Src="Control/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>提示信息</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
</head>
<body class="loginbody">
    <uc1:IE6JR ID="IE6JR1" runat="server" />
    <div class="messagebox">
        <h2>提示信息</h2>
        <p class="cautiontitle"><%= Server.HtmlEncode(CallTitle) %></p>
        <p><a href="Login.aspx">返回登录</a>&nbsp;&nbsp;<a href="javascript:history.back();">返回上一页</a></p>
    </div>
    <uc1:Bottom ID="Bottom1" runat="server" />
</body>
</html>
