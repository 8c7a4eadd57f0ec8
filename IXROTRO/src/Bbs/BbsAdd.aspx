<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BbsAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Bbs.BbsAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>回复留言</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
<% if (modelbbs == null) { %>
    <div class="cautiontitle">留言不存在</div>
<% } else { %>
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="bid" value="<%= modelbbs.bid %>" />
        <input type="hidden" name="btid" value="<%= modelbbs.btid %>" />
        <input type="hidden" name="lng" value="<%= Server.HtmlEncode(modelbbs.lng) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">留言标题：</td><td class="trtitle02" id="bbstitle"><%= Server.HtmlEncode(modelbbs.title) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">留言内容：</td><td class="trtitle02"><%= Server.HtmlEncode(modelbbs.content) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">留言人：</td><td class="trtitle02"><%= Server.HtmlEncode(modelmember != null ? modelmember.username : modelbbs.username) %>（<%= modelbbs.addtime %>，<%= Server.HtmlEncode(modelbbs.ipadd) %>）</td></tr>
            <tr class="trstyle2"><td class="trtitle01">回复标题：</td><td class="trtitle02"><input type="text" name="title" id="title" size="60" maxlength="200" class="infoInput" value="回复：<%= Server.HtmlEncode(modelbbs.title) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">回复内容：</td><td class="trtitle02"><textarea name="content" id="content" rows="8" cols="70"></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="回复" onclick="submiturl('BbsSetting.aspx?action=add','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
<% } %>
</body>
</html>
