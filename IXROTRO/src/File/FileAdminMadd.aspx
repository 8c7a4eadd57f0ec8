<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileAdminMadd.cs" Inherits="IXROTRO.AdminSoft.File.FileAdminMadd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>新建文件夹</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="path" id="path" value="<%= Server.HtmlEncode(path) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">当前目录：</td>
                <td class="trtitle02">/<%= Server.HtmlEncode(path) %></td>
            </tr>
            <tr>
                <td class="trtitle01">文件夹名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="dirname" id="dirname" size="40" maxlength="100" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('FileAdminSetting.aspx?Action=madirsave','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
