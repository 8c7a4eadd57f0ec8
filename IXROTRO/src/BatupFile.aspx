<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BatupFile.aspx.cs" Inherits="IXROTRO.AdminSoft.BatupFile" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>批量上传</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <p>
        <input type="file" name="Filedata" id="Filedata" multiple="multiple" accept="<%= upfile_pictype.Replace("*", "").Replace(";", ",") %>" />
        <input type="button" class="botton" value="开始上传" onclick="batstart()" />
    </p>
    <p class="trtitle03">格式：<%= filetypes %>；单个文件不超过 <%= MAX_FILE_SIZE %> 字节。上传完成后到“服务器文件”中选择。</p>
    <ul id="uploadlist" style="height:<%= fheight > 100 ? fheight - 80 : 320 %>px;overflow:auto;"></ul>
    <script type="text/javascript">
        // 逐个交给 FileUpSetting 保存到上传目录
        function batstart() {
<% if (maxselect > 0) { %>
            if ((document.getElementById('Filedata').files || []).length > <%= maxselect %>) {
                alert('一次最多上传 <%= maxselect %> 个文件');
                return;
            }
<% } %>
            batchupload('FileUpSetting.aspx?action=batupfilesave&filetype=<%= Server.UrlEncode(filetype) %>&path=<%= Server.UrlEncode(dirlist) %>', 'Filedata', 'uploadlist', 'true', function (n) {
                $('#uploadlist').append($('<li></li>').text('共上传 ' + n + ' 个文件'));
            });
        }
    </script>
</body>
</html>
