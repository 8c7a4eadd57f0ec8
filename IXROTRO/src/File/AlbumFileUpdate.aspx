<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbumFileUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.File.AlbumFileUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改相册图片</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="afid" id="afid" value="<%= modelAlbum_File.afid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">所属相册：</td>
                <td class="trtitle02"><select name="amid" id="amid"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr>
                <td class="trtitle01">图片标题：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="filetitle" id="filetitle" size="50" maxlength="200" value="<%= Server.HtmlEncode(modelAlbum_File.filetitle) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">图片说明：</td>
                <td class="trtitle02"><textarea class="infoInput" name="filedes" id="filedes" rows="4" cols="60"><%= Server.HtmlEncode(modelAlbum_File.filedes) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01">图片：</td>
                <td class="trtitle02"><a href="<%= Server.HtmlEncode(AdminUrl() + modelAlbum_File.filepath + modelAlbum_File.filename) %>" target="_blank"><img src="<%= Server.HtmlEncode(AdminUrl() + modelAlbum_File.filepath + modelAlbum_File.filename) %>" height="100" alt="" /></a></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('AlbumFileSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
