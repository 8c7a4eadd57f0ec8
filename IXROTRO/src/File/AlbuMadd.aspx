<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbuMadd.aspx.cs" Inherits="IXROTRO.AdminSoft.File.AlbuMadd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加相册</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="lng" id="lng" value="<%= Server.HtmlEncode(GALVATRA.Web.GALVATRACommon.Lng) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">相册名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="title" id="title" size="50" maxlength="200" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">相册说明：</td>
                <td class="trtitle02"><textarea class="infoInput" name="content" id="content" rows="6" cols="60"></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('AblumSetting.aspx?Action=add','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
