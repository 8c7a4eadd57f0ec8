<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="YBBLCopy.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LanguageCopy" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>复制语言包</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="lng" id="lng" value="<%= Server.HtmlEncode(modelLng.LNG) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">复制语言包：</td>
                <td class="trtitle02"><b><%= Server.HtmlEncode(modelLng.lngtitle) %>（<%= Server.HtmlEncode(modelLng.LNG) %>）</b></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">复制到：</td>
                <td class="trtitle02"><select name="tolng" id="tolng">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select> <span class="cautiontitle">只复制目标语言中还没有的调用代码</span></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="复制" onclick="javascript:if($('#tolng').val()){submiturl('LanguageSetting.aspx?Action=copy','Load.aspx?','复制成功','复制失败',true,'确定要复制语言包吗？','form1','','');}else{alert('没有可复制到的语言');}" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
