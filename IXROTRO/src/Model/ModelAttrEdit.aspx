<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelAttrEdit.cs" Inherits="IXROTRO.AdminSoft.Model.ModelAttrEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改字段</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="modelattredit" id="modelattredit" onsubmit="return false;">
        <input type="hidden" name="aid" value="<%= modelModelAtt.aid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">字段名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typename" id="typename" size="30" maxlength="200" value="<%= Server.HtmlEncode(modelModelAtt.typename) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">字段：</td>
                <td class="trtitle02"><%= Server.HtmlEncode(modelModelAtt.attrname) %></td>
            </tr>
            <tr>
                <td class="trtitle01">字段类型：</td>
                <td class="trtitle02"><select name="inputtype" id="inputtype" disabled="disabled">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">字段说明：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typeremark" id="typeremark" size="50" maxlength="250" value="<%= Server.HtmlEncode(modelModelAtt.typeremark) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">默认值 / 选项：</td>
                <td class="trtitle02"><textarea class="infoInput" name="attrvalue" id="attrvalue" cols="50" rows="3"><%= Server.HtmlEncode(modelModelAtt.attrvalue) %></textarea> <span class="colorgreg">下拉、单选、多选的选项用 | 分隔</span></td>
            </tr>
            <tr>
                <td class="trtitle01">输入框大小：</td>
                <td class="trtitle02">宽 <input type="text" class="infoInput" name="attrsize" size="5" value="<%= modelModelAtt.attrsize %>" /> 行数 <input type="text" class="infoInput" name="attrrow" size="5" value="<%= modelModelAtt.attrrow %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">验证：</td>
                <td class="trtitle02"><label><input type="checkbox" name="isvalidate" value="1"<%= modelModelAtt.isvalidate == 1 ? " checked=\"checked\"" : "" %> /> 必填</label> 提示文字：<input type="text" class="infoInput" name="validatetext" size="30" value="<%= Server.HtmlEncode(modelModelAtt.validatetext) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">设置：</td>
                <td class="trtitle02">
                    <label><input type="checkbox" name="isclass" value="1"<%= modelModelAtt.isclass == 1 ? " checked=\"checked\"" : "" %> /> 启用</label>
                    <label><input type="checkbox" name="issearch" value="1"<%= modelModelAtt.issearch == 1 ? " checked=\"checked\"" : "" %> /> 可搜索</label>
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('ModelAttSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','modelattredit','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
