<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DigMessage.aspx.cs" Inherits="IXROTRO.AdminSoft.Admin_DigMessage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>提示信息</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
</head>
<body class="digbody">
    <div class="digmessage" style="min-height:<%= DigHeight > 0 ? DigHeight - 40 : 80 %>px">
        <p class="cautiontitle"><%= Server.HtmlEncode(CallTitle) %></p>
        <p><input type="button" class="botton" value="确定" onclick="if (parent.closedig) { parent.closedig(); } else { history.back(); }" /></p>
    </div>
</body>
</html>
