<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbumUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.File.AlbumUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改相册</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="amid" id="amid" value="<%= modelAlbumImages.amid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">相册名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="title" id="title" size="50" maxlength="200" value="<%= Server.HtmlEncode(modelAlbumImages.title) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">相册说明：</td>
                <td class="trtitle02"><textarea class="infoInput" name="content" id="content" rows="6" cols="60"><%= Server.HtmlEncode(modelAlbumImages.content) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01">添加时间：</td>
                <td class="trtitle02"><%= modelAlbumImages.addtime %></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('AblumSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
