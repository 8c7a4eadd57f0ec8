<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BatchUpFile.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.BatchUpFile" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>批量上传</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form id="form1" runat="server" onsubmit="return false;">
        <p>
            <input type="file" name="Filedata" id="Filedata" multiple="multiple" accept="<%= UploadFileType.Replace(";*", ",").TrimStart(',') %>" />
            <input type="button" class="botton" value="开始上传" onclick="batchupload('<%= HttpUtility.JavaScriptStringEncode(UploadPage) %>', 'Filedata', 'uploadlist', 'ok', function (n) { alert('已添加 ' + n + ' 篇文档'); reloadopener(); })" />
        </p>
        <p class="trtitle03">每张图片生成一篇文档；单个文件不超过 <%= UploadFileSizeLimit %> 字节。</p>
        <ul id="uploadlist"></ul>
    </form>
</body>
</html>
