<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleMessageApply.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleMessageApply" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看评论</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="messageform" id="messageform" onsubmit="submiturl('ArticleMessageSetting.aspx?action=infosave','Load.aspx?','回复已保存','回复失败',false,'','messageform','','');return false;">
        <input type="hidden" name="dmid" value="<%= dmid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">评论文档</td>
                <td class="trtitle02"><%= modelDocument == null ? "" : Server.HtmlEncode(modelDocument.title) %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">评论人</td>
                <td class="trtitle02"><%= Server.HtmlEncode(modelDocumentMessage.name) %><% if (modelMember != null && !string.IsNullOrEmpty(modelMember.username)) { %>（会员：<%= Server.HtmlEncode(modelMember.username) %>）<% } %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">IP</td>
                <td class="trtitle02"><%= Server.HtmlEncode(modelDocumentMessage.ipadd) %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">评论时间</td>
                <td class="trtitle02"><%= modelDocumentMessage.addtime %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">支持 / 反对</td>
                <td class="trtitle02"><%= modelDocumentMessage.support %> / <%= modelDocumentMessage.oppose %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">评论内容</td>
                <td class="trtitle02"><%= Server.HtmlEncode(modelDocumentMessage.content) %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">回复</td>
                <td class="trtitle02"><textarea name="recontent" id="recontent" style="width:99%;height:120px;" class="infoInput"><%= Server.HtmlEncode(modelDocumentMessage.recontent) %></textarea>
<% if (modelDocumentMessage.isreply == 1) { %>
                    <br /><span class="trtitle03">回复于 <%= modelDocumentMessage.retime %><% if (modelAdmin != null && !string.IsNullOrEmpty(modelAdmin.username)) { %>，回复人 <%= Server.HtmlEncode(modelAdmin.username) %><% } %></span>
<% } %>
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="保存回复" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
