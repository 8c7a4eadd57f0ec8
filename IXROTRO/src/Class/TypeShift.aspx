<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TypeShift.aspx.cs" Inherits="IXROTRO.AdminSoft.Class.TypeShift" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>转移栏目</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="typeshift" id="typeshift" onsubmit="return false;">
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
                <td class="trtitle01">转移到栏目：</td>
                <td class="trtitle02"><select name="shifttid" id="shifttid">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">转移范围：</td>
                <td class="trtitle02">
                    <label><input type="radio" name="isshift" value="0" checked="checked" /> 只转移本栏目的内容</label>
                    <label><input type="radio" name="isshift" value="1" /> 转移本栏目及所有子栏目的内容</label>
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="转移" onclick="javascript:submiturl('TypeSetting.aspx?Action=shift','Load.aspx?','操作成功','操作失败',true,'确定要把本栏目的内容转移到所选栏目吗？','typeshift','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
