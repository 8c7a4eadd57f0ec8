<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Synchro.aspx.cs" Inherits="IXROTRO.AdminSoft.Class.Synchro" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>同步栏目</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="synchro" id="synchro" onsubmit="return false;">
        <input type="hidden" name="tid" value="<%= tid %>" />
        <input type="hidden" name="mid" value="<%= typeread.mid %>" />
        <input type="hidden" name="lng" value="<%= typeread.lng %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">内容模型：</td>
                <td class="trtitle02"><%= Server.HtmlEncode(ModelName) %></td>
            </tr>
            <tr>
                <td class="trtitle01">当前栏目：</td>
                <td class="trtitle02"><%= Server.HtmlEncode(typeread.typename) %></td>
            </tr>
            <tr>
                <td class="trtitle01">目标语言：</td>
                <td class="trtitle02"><select name="tolng" id="tolng" onchange="loadtotype();">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">目标栏目：</td>
                <td class="trtitle02"><select name="totid" id="totid"></select></td>
            </tr>
            <tr>
                <td class="trtitle01">机器翻译：</td>
                <td class="trtitle02"><label><input type="checkbox" name="translate" id="translate" /> 把标题、摘要、关键词、描述和内容翻译成英文</label></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="同步" onclick="javascript:submiturl('TypeSetting.aspx?Action=synchrosave','Load.aspx?','操作成功','操作失败',true,'确定要把本栏目的文档复制到所选栏目吗？','synchro','','');" /></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        // The target categories of the chosen language (TypeSetting sctypelist gives the options).
        function loadtotype() {
            $('#totid').load('TypeSetting.aspx?Action=sctypelist&mid=<%= typeread.mid %>&lng=' + encodeURIComponent($('#tolng').val() || '') + '&freshid=' + Math.random());
        }
        $(loadtotype);
    </script>
</body>
</html>
