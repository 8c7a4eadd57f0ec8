<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RenameDir.cs" Inherits="IXROTRO.AdminSoft.File.RenameDir" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>重命名</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="dir" id="dir" value="<%= Server.HtmlEncode(dir) %>" />
        <input type="hidden" name="filename" id="filename" value="<%= Server.HtmlEncode(filename) %>" />
        <input type="hidden" name="type" id="type" value="<%= Server.HtmlEncode(type) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">原名称：</td>
                <td class="trtitle02">/<%= Server.HtmlEncode(dir + filename) %></td>
            </tr>
            <tr>
                <td class="trtitle01">新名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="newfilename" id="newfilename" size="40" maxlength="100" value="<%= Server.HtmlEncode(type == "dir" ? filename : System.IO.Path.GetFileNameWithoutExtension(filename)) %>" /><% if (type != "dir") { %> .<%= Server.HtmlEncode(type) %><% } %><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('FileAdminSetting.aspx?Action=renamesave','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
