<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberAttAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberAttAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加会员属性</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function saveatt() {
            var f = document.form1;
            if ($.trim(f.typename.value) == '') { alert('请填写属性名称'); f.typename.focus(); return; }
            if (!/^[A-Za-z][A-Za-z0-9_]*$/.test(f.attrname.value)) { alert('字段名请以字母开头，只用字母、数字和下划线'); f.attrname.focus(); return; }
            checkfree('MemberAttSetting.aspx?Action=checkattrname&attrname=' + encodeURIComponent(f.attrname.value), '该字段名已存在，请换一个', function () {
                submiturl('MemberAttSetting.aspx?Action=attadd', 'Load.aspx?', '添加成功', '添加失败', false, '', 'form1', '', '');
            });
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">属性名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typename" id="typename" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">字段名：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="attrname" id="attrname" size="30" maxlength="50" /><span class="cautiontitle2">* 英文字母开头，添加后不能修改</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">输入类型：</td>
                <td class="trtitle02"><select name="inputtype" id="inputtype">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">说明：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typeremark" id="typeremark" size="50" maxlength="200" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">可选值：</td>
                <td class="trtitle02"><textarea name="attrvalue" id="attrvalue" class="smallInput" style="width:60%;height:60px;"></textarea> <span class="cautiontitle">下拉、单选、多选时每行一个</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">输入框宽度：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="attrsize" id="attrsize" size="10" maxlength="5" value="30" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">文本框高度：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="attrrow" id="attrrow" size="10" maxlength="5" value="60" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">是否验证：</td>
                <td class="trtitle02"><input type="radio" name="isvalidate" value="1" /> 是&nbsp; <input type="radio" name="isvalidate" value="0" checked="checked" /> 否</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">验证规则：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="validatetext" id="validatetext" size="50" maxlength="200" /> <span class="cautiontitle">正则表达式，如 /^\d+$/，留空时只验证不为空</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">状态：</td>
                <td class="trtitle02"><input type="radio" name="isclass" value="1" checked="checked" /> 启用&nbsp; <input type="radio" name="isclass" value="0" /> 停用</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:saveatt();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
