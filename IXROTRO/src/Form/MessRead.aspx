<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessRead.aspx.cs" Inherits="IXROTRO.AdminSoft.Form.MessRead" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看表单信息</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="fvid" value="<%= modelformvalue.fvid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">表单：</td><td class="trtitle02" id="formgroupname"><%= modelformgroup != null ? Server.HtmlEncode(modelformgroup.formgroupname) : "" %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">提交人：</td><td class="trtitle02"><%= Server.HtmlEncode(modelmember != null ? modelmember.username : modelformvalue.username) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">提交时间：</td><td class="trtitle02"><%= modelformvalue.addtime %>（<%= Server.HtmlEncode(modelformvalue.ipadd) %>）</td></tr>
<% if (modelDocument != null) { %>
            <tr class="trstyle2"><td class="trtitle01">相关信息：</td><td class="trtitle02"><a href="<%= ArticleUrl %>" target="_blank"><%= Server.HtmlEncode(modelDocument.title) %></a></td></tr>
<% } %>
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
            <tr class="trstyle2"><td class="trtitle01">回复时间：</td><td class="trtitle02"><%= modelformvalue.isreply == 1 ? modelformvalue.retime.ToString() : "未回复" %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">回复内容：</td><td class="trtitle02"><textarea name="content" id="content" rows="6" cols="70"><%= Server.HtmlEncode(modelformvalue.recontent) %></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮件通知：</td><td class="trtitle02"><input type="checkbox" name="ismail" id="ismail" value="1" /> 同时发送回复邮件到 <input type="text" name="email" id="email" size="40" class="infoInput" value="<%= Server.HtmlEncode(sendemail) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="回复" onclick="submiturl('FormSetting.aspx?action=messedit','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
</body>
</html>
