<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VoteAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Vote.VoteAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加调查问题</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="vtid" value="<%= vtid %>" />
        <input type="hidden" name="lng" value="<%= GALVATRA.Web.GALVATRACommon.Lng %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">问题：</td><td class="trtitle02"><input type="text" name="votename" id="votename" size="60" maxlength="200" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">类型：</td><td class="trtitle02"><select name="Y" id="Y">
                <option value="1">单选</option>
                <option value="2">多选</option>
                <option value="3">单选(含其他)</option>
                <option value="4">多选(含其他)</option>
                <option value="10">单行文本</option>
                <option value="20">多行文本</option>
            </select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">选项数：</td><td class="trtitle02"><select name="votecount" id="votecount" onchange="$('#voteoptions').load('VoteSetting.aspx?action=onchangenum&type=add&votecount='+this.value+'&freshid='+Math.random());">
                <option value="1">1</option>
                <option value="2">2</option>
                <option value="3">3</option>
                <option value="4" selected>4</option>
                <option value="5">5</option>
                <option value="6">6</option>
                <option value="7">7</option>
                <option value="8">8</option>
                <option value="9">9</option>
                <option value="10">10</option>
            </select></td></tr>
        </table>
        <div id="voteoptions"><asp:Literal ID="Literal1" runat="server"></asp:Literal></div>
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="submiturl('VoteSetting.aspx?action=add','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
</body>
</html>
