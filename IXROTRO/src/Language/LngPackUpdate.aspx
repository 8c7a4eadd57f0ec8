<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LngPackUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LngPackUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改语言包</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function savepack() {
            var f = document.form1;
            if ($.trim($('#title').val()) == '') { alert('请填写名称'); $('#title').focus(); return; }
            submiturl('LngPackSetting.aspx?Action=update', 'Load.aspx?', '修改成功', '修改失败', false, '', 'form1', '', '');
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="lpid" id="lpid" value="<%= modelLngPack.lpid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">类型：</td>
                <td class="trtitle02"><select name="typeid" id="typeid">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="title" id="title" size="40" maxlength="100" value="<%= Server.HtmlEncode(modelLngPack.title) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">调用代码：</td>
                <td class="trtitle02"><b><%= Server.HtmlEncode(modelLngPack.keycode) %></b></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">内容：</td>
                <td class="trtitle02"><textarea name="langstr" id="langstr" class="smallInput" style="width:90%;height:80px;"><%= Server.HtmlEncode(modelLngPack.langstr) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:savepack();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
