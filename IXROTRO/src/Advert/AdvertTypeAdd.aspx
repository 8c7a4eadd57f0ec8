<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertTypeAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Advert.AdvertTypeAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加广告位</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="adverttypeadd" id="adverttypeadd" onsubmit="return false;">
        <input type="hidden" name="lng" value="<%= GALVATRA.Web.GALVATRACommon.Lng %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">广告位名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="adtypename" id="adtypename" size="40" maxlength="200" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">宽度：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="width" id="width" size="6" value="0" /> 像素</td>
            </tr>
            <tr>
                <td class="trtitle01">高度：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="height" id="height" size="6" value="0" /> 像素</td>
            </tr>
            <tr>
                <td class="trtitle01">说明：</td>
                <td class="trtitle02"><textarea class="infoInput" name="content" id="content" cols="60" rows="5"></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('AdvertTypeSetting.aspx?Action=add','Load.aspx?','操作成功','操作失败',false,'','adverttypeadd','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
