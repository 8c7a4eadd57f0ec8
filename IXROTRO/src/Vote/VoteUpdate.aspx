<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VoteUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Vote.VoteUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改调查问题</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
<% if (modelvoteinfo == null) { %>
    <div class="cautiontitle">调查问题不存在</div>
<% } else { %>
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="viid" value="<%= modelvoteinfo.viid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">问题：</td><td class="trtitle02"><input type="text" name="votename" id="votename" size="60" maxlength="200" class="infoInput" value="<%= Server.HtmlEncode(modelvoteinfo.votename) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">类型：</td><td class="trtitle02"><select name="Y" id="Y">
                <option value="1"<%= modelvoteinfo.Y == 1 ? " selected" : "" %>>单选</option>
                <option value="2"<%= modelvoteinfo.Y == 2 ? " selected" : "" %>>多选</option>
                <option value="3"<%= modelvoteinfo.Y == 3 ? " selected" : "" %>>单选(含其他)</option>
                <option value="4"<%= modelvoteinfo.Y == 4 ? " selected" : "" %>>多选(含其他)</option>
                <option value="10"<%= modelvoteinfo.Y == 10 ? " selected" : "" %>>单行文本</option>
                <option value="20"<%= modelvoteinfo.Y == 20 ? " selected" : "" %>>多行文本</option>
            </select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">选项数：</td><td class="trtitle02"><select name="votecount" id="votecount" onchange="$('#voteoptions').load('VoteSetting.aspx?action=onchangenum&type=update&viid=<%= modelvoteinfo.viid %>&votecount='+this.value+'&freshid='+Math.random());">
                <option value="1"<%= modelvoteinfo.votecount == 1 ? " selected" : "" %>>1</option>
                <option value="2"<%= modelvoteinfo.votecount == 2 ? " selected" : "" %>>2</option>
                <option value="3"<%= modelvoteinfo.votecount == 3 ? " selected" : "" %>>3</option>
                <option value="4"<%= modelvoteinfo.votecount == 4 ? " selected" : "" %>>4</option>
                <option value="5"<%= modelvoteinfo.votecount == 5 ? " selected" : "" %>>5</option>
                <option value="6"<%= modelvoteinfo.votecount == 6 ? " selected" : "" %>>6</option>
                <option value="7"<%= modelvoteinfo.votecount == 7 ? " selected" : "" %>>7</option>
                <option value="8"<%= modelvoteinfo.votecount == 8 ? " selected" : "" %>>8</option>
                <option value="9"<%= modelvoteinfo.votecount == 9 ? " selected" : "" %>>9</option>
                <option value="10"<%= modelvoteinfo.votecount == 10 ? " selected" : "" %>>10</option>
            </select></td></tr>
        </table>
        <div id="voteoptions"><asp:Literal ID="Literal1" runat="server"></asp:Literal></div>
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="submiturl('VoteSetting.aspx?action=update','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
<% } %>
</body>
</html>
