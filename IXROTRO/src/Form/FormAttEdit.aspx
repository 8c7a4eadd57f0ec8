<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormAttEdit.cs" Inherits="IXROTRO.AdminSoft.Form.FormAttEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改表单字段</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
<% if (modelFormAttr == null) { %>
    <div class="cautiontitle">字段不存在</div>
<% } else { %>
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="faid" value="<%= modelFormAttr.faid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">字段名称：</td><td class="trtitle02"><input type="text" name="typename" id="typename" size="30" class="infoInput" value="<%= Server.HtmlEncode(modelFormAttr.typename) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">字段代码：</td><td class="trtitle02"><%= Server.HtmlEncode(modelFormAttr.attrname) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">字段类型：</td><td class="trtitle02"><select id="inputtype" disabled="disabled"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">字段说明：</td><td class="trtitle02"><input type="text" name="typeremark" id="typeremark" size="50" class="infoInput" value="<%= Server.HtmlEncode(modelFormAttr.typeremark) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">默认值/选项：</td><td class="trtitle02"><textarea name="attrvalue" id="attrvalue" rows="4" cols="60"><%= Server.HtmlEncode(modelFormAttr.attrvalue) %></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">宽度：</td><td class="trtitle02"><input type="text" name="attrsize" id="attrsize" size="5" class="infoInput" value="<%= modelFormAttr.attrsize %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">行数：</td><td class="trtitle02"><input type="text" name="attrrow" id="attrrow" size="5" class="infoInput" value="<%= modelFormAttr.attrrow %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">必填：</td><td class="trtitle02"><input type="radio" name="isvalidate" value="1"<%= modelFormAttr.isvalidate == 1 ? " checked" : "" %> /> 是 <input type="radio" name="isvalidate" value="0"<%= modelFormAttr.isvalidate == 1 ? "" : " checked" %> /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">验证提示：</td><td class="trtitle02"><input type="text" name="validatetext" id="validatetext" size="40" class="infoInput" value="<%= Server.HtmlEncode(modelFormAttr.validatetext) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">启用：</td><td class="trtitle02"><input type="radio" name="isclass" value="1"<%= modelFormAttr.isclass == 1 ? " checked" : "" %> /> 是 <input type="radio" name="isclass" value="0"<%= modelFormAttr.isclass == 1 ? "" : " checked" %> /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="submiturl('FormAttrSetting.aspx?action=edit','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
<% } %>
</body>
</html>
