<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VoteResultListView.aspx.cs" Inherits="IXROTRO.AdminSoft.Vote.VoteResultListView" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看答卷</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
<% if (modelvoteresult == null) { %>
    <div class="cautiontitle">答卷不存在</div>
<% } else { %>
    <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
        <tr class="trstyle2"><td class="trtitle01" style="width:20%;">提交时间：</td><td class="trtitle02" style="width:80%;"><%= modelvoteresult.addtime %>（<%= Server.HtmlEncode(modelvoteresult.addip) %>）</td></tr>
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
        <tr class="trstyle2"><td class="trtitle01">留言：</td><td class="trtitle02"><%= Server.HtmlEncode(modelvoteresult.comment) %></td></tr>
    </table>
<% } %>
</body>
</html>
