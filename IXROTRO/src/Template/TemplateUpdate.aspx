<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TemplateUpdate.cs" Inherits="IXROTRO.AdminSoft.Template.TemplateUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改模板文件</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="templateedit" id="templateedit" onsubmit="return false;">
        <input type="hidden" name="dir" value="<%= Server.HtmlEncode(dir) %>" />
        <input type="hidden" name="filename" value="<%= Server.HtmlEncode(filename) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">模板文件：</td>
                <td class="trtitle02">templates/<%= Server.HtmlEncode(dir + filename) %></td>
            </tr>
            <tr>
                <td class="trtitle01">文件内容：</td>
                <td class="trtitle02"><textarea class="infoInput templatecontent" name="content" id="content" cols="100" rows="28" wrap="off"><%= Server.HtmlEncode(Content) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('TemplateSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','templateedit','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
