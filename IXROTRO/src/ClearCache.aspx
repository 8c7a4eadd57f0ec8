<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClearCache.aspx.cs" Inherits="IXROTRO.AdminSoft.ClearCache" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>清除缓存</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" style="min-height:<%= DigHeight > 0 ? DigHeight - 20 : 120 %>px">
            <tr class="trstyle2">
                <td class="trtitle01">系统缓存：</td>
                <td class="trtitle02"><input type="button" class="bottons03" value="清除" onclick="javascript:submiturl('Setting.aspx?Action=clearcache&cleartype=1','Load.aspx?','系统缓存已清除','清除失败',false,'','form1','','');" /> <span class="cautiontitle">网站配置、语言与各类列表的缓存</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">图片缓存：</td>
                <td class="trtitle02"><input type="button" class="bottons03" value="清除" onclick="javascript:submiturl('Setting.aspx?Action=clearcache&cleartype=3','Load.aspx?','图片缓存已清除','清除失败',false,'','form1','','');" /> <span class="cautiontitle">Cache/Pic 目录</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">临时和数据缓存：</td>
                <td class="trtitle02"><input type="button" class="bottons03" value="清除" onclick="javascript:submiturl('Setting.aspx?Action=clearcache&cleartype=4','Load.aspx?','临时和数据缓存已清除','清除失败',false,'','form1','','');" /> <span class="cautiontitle">Cache/Temp 与 Cache/Data 目录</span></td>
            </tr>
        </table>
    </form>
</body>
</html>
