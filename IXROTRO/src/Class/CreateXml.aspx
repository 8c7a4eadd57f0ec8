<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CreateXml.aspx.cs" Inherits="IXROTRO.AdminSoft.Class.CreateXml" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成栏目XML</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
</head>
<body class="digbody">
    <div class="digmessage">已生成 /swf/images.xml 和 /swf/enimages.xml</div>
</body>
</html>
