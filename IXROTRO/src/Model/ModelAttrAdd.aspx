<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelAttrAdd.cs" Inherits="IXROTRO.AdminSoft.Model.ModelAttrAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加字段</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="modelattradd" id="modelattradd" onsubmit="return false;">
        <input type="hidden" name="mid" value="<%= mid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">字段名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typename" id="typename" size="30" maxlength="200" value="" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">字段：</td>
                <td class="trtitle02">
                    <input type="text" class="infoInput" name="attrname" id="attrname" size="20" maxlength="50" /><span class="cautiontitle2">*</span>
                    <input type="button" class="botton" value="检查字段" onclick="javascript:submiturl('ModelAttSetting.aspx?Action=checkattrname','Load.aspx?','该字段可以使用','该字段已存在',false,'','modelattradd','','');" />
                    <span class="colorgreg">字母、数字和下划线，不以数字开头</span>
                </td>
            </tr>
            <tr>
                <td class="trtitle01">字段类型：</td>
                <td class="trtitle02"><select name="inputtype" id="inputtype">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">字段说明：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typeremark" id="typeremark" size="50" maxlength="250" value="" /></td>
            </tr>
            <tr>
                <td class="trtitle01">默认值 / 选项：</td>
                <td class="trtitle02"><textarea class="infoInput" name="attrvalue" id="attrvalue" cols="50" rows="3"></textarea> <span class="colorgreg">下拉、单选、多选的选项用 | 分隔</span></td>
            </tr>
            <tr>
                <td class="trtitle01">输入框大小：</td>
                <td class="trtitle02">宽 <input type="text" class="infoInput" name="attrsize" size="5" value="250" /> 行数 <input type="text" class="infoInput" name="attrrow" size="5" value="0" /></td>
            </tr>
            <tr>
                <td class="trtitle01">验证：</td>
                <td class="trtitle02"><label><input type="checkbox" name="isvalidate" value="1" /> 必填</label> 提示文字：<input type="text" class="infoInput" name="validatetext" size="30" value="" /></td>
            </tr>
            <tr>
                <td class="trtitle01">设置：</td>
                <td class="trtitle02">
                    <label><input type="checkbox" name="isclass" value="1" checked="checked" /> 启用</label>
                    <label><input type="checkbox" name="issearch" value="1" /> 可搜索</label>
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('ModelAttSetting.aspx?Action=add','Load.aspx?','操作成功','操作失败',false,'','modelattradd','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
