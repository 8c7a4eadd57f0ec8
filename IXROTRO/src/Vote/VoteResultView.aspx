<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VoteResultView.aspx.cs" Inherits="IXROTRO.AdminSoft.Vote.VoteResultView" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>统计结果</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
        <tr class="trstyle2">
            <td class="trtitle03" colspan="3">调查：<span id="votetypename"><%= modelvotetypelist != null ? Server.HtmlEncode(modelvotetypelist.typename) : "" %></span>　共 <span id="votenum"><%= num %></span> 份答卷</td>
        </tr>
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
    </table>
</body>
</html>
