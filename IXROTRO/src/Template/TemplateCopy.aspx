<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TemplateCopy.aspx.cs" Inherits="IXROTRO.AdminSoft.Template.TemplateCopy" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>复制模板文件</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="templatecopy" id="templatecopy" onsubmit="return false;">
        <input type="hidden" name="dir" id="dir" value="<%= Server.HtmlEncode(dir) %>" />
        <input type="hidden" name="filename" id="filename" value="<%= Server.HtmlEncode(filename) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">源文件：</td>
                <td class="trtitle02">templates/<%= Server.HtmlEncode(dir + filename) %></td>
            </tr>
            <tr>
                <td class="trtitle01">新文件名：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="templatecode" id="templatecode" size="30" maxlength="100" />.html<span class="cautiontitle2">*</span>
                    <span class="trtitle03">保存在同一目录下</span></td>
            </tr>
            <tr>
                <td class="trtitle01">文件内容：</td>
                <td class="trtitle02"><textarea class="infoInput templatecontent" name="content" id="content" cols="100" rows="26" wrap="off"><%= Server.HtmlEncode(Content) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:checkfree('TemplateSetting.aspx?Action=checkcode&dir='+encodeURIComponent($('#dir').val())+'&filename='+encodeURIComponent($('#filename').val())+'&templatecode='+encodeURIComponent($('#templatecode').val()),'该文件名已存在，请换一个',function(){submiturl('TemplateSetting.aspx?Action=copy','Load.aspx?','操作成功','操作失败',false,'','templatecopy','','');});" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
