<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RecommandUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.RecommandUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改推荐位</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="recomform" id="recomform" onsubmit="return recomsubmit();">
        <input type="hidden" name="dlid" value="<%= dlid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">推荐位名称</td>
                <td class="trtitle02"><input type="text" name="labelname" id="labelname" size="40" maxlength="100" value="<%= modelDocumentLabel == null ? "" : Server.HtmlEncode(modelDocumentLabel.labelname) %>" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="保存" /></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        function recomsubmit() {
            submiturl('RecommandSetting.aspx?action=recomupdate', 'Load.aspx?', '修改成功', '修改失败', false, '', 'recomform', '', '');
            return false;
        }
    </script>
</body>
</html>
