<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VoteTypeListUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Vote.VoteTypeListUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改调查</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="vtid" value="<%= modelvotetypelist.vtid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">调查名称：</td><td class="trtitle02"><input type="text" name="typename" id="typename" size="50" maxlength="100" class="infoInput" value="<%= Server.HtmlEncode(modelvotetypelist.typename) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">调查说明：</td><td class="trtitle02"><textarea name="content" id="content" rows="5" cols="60"><%= Server.HtmlEncode(RALDENO.Common.StringHelper.HTMLToText(modelvotetypelist.content)) %></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">参与权限：</td><td class="trtitle02"><asp:Literal ID="Literal1" runat="server"></asp:Literal></td></tr>
            <tr class="trstyle2"><td class="trtitle01">开启调查：</td><td class="trtitle02"><input type="radio" name="isclass" value="1"<%= modelvotetypelist.isclass == 1 ? " checked" : "" %> /> 是 <input type="radio" name="isclass" value="0"<%= modelvotetypelist.isclass == 1 ? "" : " checked" %> /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">显示在菜单：</td><td class="trtitle02"><input type="radio" name="ismenu" value="1"<%= modelvotetypelist.ismenu == 1 ? " checked" : "" %> /> 是 <input type="radio" name="ismenu" value="0"<%= modelvotetypelist.ismenu == 1 ? "" : " checked" %> /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">需要验证码：</td><td class="trtitle02"><input type="radio" name="isseccode" value="1"<%= modelvotetypelist.isseccode == 1 ? " checked" : "" %> /> 是 <input type="radio" name="isseccode" value="0"<%= modelvotetypelist.isseccode == 1 ? "" : " checked" %> /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">WAP显示：</td><td class="trtitle02"><input type="radio" name="iswap" value="1"<%= modelvotetypelist.iswap == 1 ? " checked" : "" %> /> 是 <input type="radio" name="iswap" value="0"<%= modelvotetypelist.iswap == 1 ? "" : " checked" %> /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮件提醒：</td><td class="trtitle02"><input type="radio" name="ismail" value="1"<%= modelvotetypelist.ismail == 1 ? " checked" : "" %> /> 是 <input type="radio" name="ismail" value="0"<%= modelvotetypelist.ismail == 1 ? "" : " checked" %> /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">提醒邮箱：</td><td class="trtitle02"><input type="text" name="putmail" size="40" class="infoInput" value="<%= Server.HtmlEncode(modelvotetypelist.putmail) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮件模板代码：</td><td class="trtitle02"><input type="text" name="mailcode" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelvotetypelist.mailcode) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="submiturl('VoteTypeSetting.aspx?action=update','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
</body>
</html>
