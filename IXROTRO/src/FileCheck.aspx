<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileCheck.cs" Inherits="IXROTRO.AdminSoft.FileCheck" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择文件</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <iframe name="filecheckframe" id="filecheckframe" frameborder="0" style="width:100%;height:<%= DigHeight > 0 ? DigHeight - 10 : 400 %>px;" src="FileList.aspx?dirlist=&checkfrom=input&fileinputid=&filetype=file&maxselect=1&fheight=<%= DigHeight > 0 ? DigHeight - 10 : 400 %>"></iframe>
</body>
</html>
