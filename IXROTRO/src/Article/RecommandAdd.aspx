<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RecommandAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.RecommandAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加推荐位</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="recomform" id="recomform" onsubmit="return recomsubmit();">
        <input type="hidden" name="lng" value="<%= GALVATRA.Web.GALVATRACommon.Lng %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">推荐位名称</td>
                <td class="trtitle02"><input type="text" name="labelname" id="labelname" size="40" maxlength="100" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">所属模型</td>
                <td class="trtitle02"><select size="1" name="mid" id="mid"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="保存" /></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        $('#mid').val('<%= mid %>');
        if (!$('#mid').val()) {
            $('#mid')[0].selectedIndex = 0;
        }
        function recomsubmit() {
            submiturl('RecommandSetting.aspx?action=recomadd', 'Load.aspx?', '添加成功', '添加失败', false, '', 'recomform', '', '');
            return false;
        }
    </script>
</body>
</html>
