<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BbsUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Bbs.BbsUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改留言</title>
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
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">标题：</td><td class="trtitle02"><input type="text" name="title" id="title" size="60" maxlength="200" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.title) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">内容：</td><td class="trtitle02"><textarea name="content" id="content" rows="8" cols="70"><%= Server.HtmlEncode(modelbbs.content) %></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">留言人：</td><td class="trtitle02"><input type="text" name="username" size="30" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.username) %>" /><%= modelmember != null ? "（会员：" + Server.HtmlEncode(modelmember.username) + "）" : "" %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">电子邮箱：</td><td class="trtitle02"><input type="text" name="email" size="40" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.email) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">QQ：</td><td class="trtitle02"><input type="text" name="qq" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.qq) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">MSN：</td><td class="trtitle02"><input type="text" name="msn" size="40" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.msn) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">地址：</td><td class="trtitle02"><input type="text" name="address" size="60" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.address) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">电话：</td><td class="trtitle02"><input type="text" name="tel" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.tel) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">手机：</td><td class="trtitle02"><input type="text" name="mobile" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelbbs.mobile) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">发表时间：</td><td class="trtitle02"><%= modelbbs.addtime %>（<%= Server.HtmlEncode(modelbbs.ipadd) %>）</td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="submiturl('BbsSetting.aspx?action=update','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
<% } %>
</body>
</html>
