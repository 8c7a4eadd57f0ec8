<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Load.aspx.cs" Inherits="IXROTRO.AdminSoft.Load" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>正在处理</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
</head>
<body class="tabbody">
    <div class="ajaxloading">正在处理，请稍等...</div>
</body>
</html>
