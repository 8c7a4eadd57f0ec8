<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormAttAdd.cs" Inherits="IXROTRO.AdminSoft.Form.FormAttAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加表单字段</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        // Adds the field after FormAttrSetting checks that the form has no field of that code yet.
        function attrsave() {
            var f = { attrname: $("#attrname").val(), fgid: $("#fgid").val(), inputtype: $("#inputtype").val() };
            $.post("FormAttrSetting.aspx?action=checkattrname", f, function (r) {
                if ($.trim(r) === "true") {
                    submiturl("FormAttrSetting.aspx?action=add", "Load.aspx?", "操作成功", "操作失败", false, "", "form1", "", "");
                } else {
                    alert("字段代码已存在，请换一个");
                }
            }, "text");
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="fgid" id="fgid" value="<%= RALDENO.Common.UrlOper.GetInt("fgid", 0) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">字段名称：</td><td class="trtitle02"><input type="text" name="typename" id="typename" size="30" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">字段代码：</td><td class="trtitle02"><input type="text" name="attrname" id="attrname" size="30" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">字段类型：</td><td class="trtitle02"><select name="inputtype" id="inputtype"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">字段说明：</td><td class="trtitle02"><input type="text" name="typeremark" id="typeremark" size="50" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">默认值/选项：</td><td class="trtitle02"><textarea name="attrvalue" id="attrvalue" rows="4" cols="60"></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">宽度：</td><td class="trtitle02"><input type="text" name="attrsize" id="attrsize" size="5" class="infoInput" value="30" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">行数：</td><td class="trtitle02"><input type="text" name="attrrow" id="attrrow" size="5" class="infoInput" value="1" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">必填：</td><td class="trtitle02"><input type="radio" name="isvalidate" value="1" /> 是 <input type="radio" name="isvalidate" value="0" checked /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">验证提示：</td><td class="trtitle02"><input type="text" name="validatetext" id="validatetext" size="40" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">启用：</td><td class="trtitle02"><input type="radio" name="isclass" value="1" checked /> 是 <input type="radio" name="isclass" value="0" /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="attrsave();" /></td></tr>
        </table>
    </form>
</body>
</html>
