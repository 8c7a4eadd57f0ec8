<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberAttEdit.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberAttEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改会员属性</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function saveatt() {
            var f = document.form1;
            if ($.trim(f.typename.value) == '') { alert('请填写属性名称'); f.typename.focus(); return; }
            submiturl('MemberAttSetting.aspx?Action=attedit', 'Load.aspx?', '修改成功', '修改失败', false, '', 'form1', '', '');
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="maid" id="maid" value="<%= modelMemberAtt.maid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">属性名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typename" id="typename" size="30" maxlength="50" value="<%= Server.HtmlEncode(modelMemberAtt.typename) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">字段名：</td>
                <td class="trtitle02"><b><%= Server.HtmlEncode(modelMemberAtt.attrname) %></b></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">输入类型：</td>
                <td class="trtitle02"><select id="inputtype" disabled="disabled">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">说明：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typeremark" id="typeremark" size="50" maxlength="200" value="<%= Server.HtmlEncode(modelMemberAtt.typeremark) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">可选值：</td>
                <td class="trtitle02"><textarea name="attrvalue" id="attrvalue" class="smallInput" style="width:60%;height:60px;"><%= Server.HtmlEncode(modelMemberAtt.attrvalue) %></textarea> <span class="cautiontitle">下拉、单选、多选时每行一个</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">输入框宽度：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="attrsize" id="attrsize" size="10" maxlength="5" value="<%= modelMemberAtt.attrsize %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">文本框高度：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="attrrow" id="attrrow" size="10" maxlength="5" value="<%= modelMemberAtt.attrrow %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">是否验证：</td>
                <td class="trtitle02"><input type="radio" name="isvalidate" value="1"<%= modelMemberAtt.isvalidate == 1 ? " checked=\"checked\"" : "" %> /> 是&nbsp; <input type="radio" name="isvalidate" value="0"<%= modelMemberAtt.isvalidate != 1 ? " checked=\"checked\"" : "" %> /> 否</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">验证规则：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="validatetext" id="validatetext" size="50" maxlength="200" value="<%= Server.HtmlEncode(modelMemberAtt.validatetext) %>" /> <span class="cautiontitle">正则表达式，如 /^\d+$/，留空时只验证不为空</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">状态：</td>
                <td class="trtitle02"><input type="radio" name="isclass" value="1"<%= modelMemberAtt.isclass == 1 ? " checked=\"checked\"" : "" %> /> 启用&nbsp; <input type="radio" name="isclass" value="0"<%= modelMemberAtt.isclass != 1 ? " checked=\"checked\"" : "" %> /> 停用</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:saveatt();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
