<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LanguageUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LanguageUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改语言</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function savelng() {
            var f = document.form1;
            if ($.trim(f.lngtitle.value) == '') { alert('请填写语言名称'); f.lngtitle.focus(); return; }
            submiturl('LanguageSetting.aspx?Action=update', 'Load.aspx?', '修改成功', '修改失败', false, '', 'form1', '', '');
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="Id" id="Id" value="<%= modelLng.id %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">语言代码：</td>
                <td class="trtitle02"><b><%= Server.HtmlEncode(modelLng.LNG) %></b></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">语言名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="lngtitle" id="lngtitle" size="30" maxlength="50" value="<%= Server.HtmlEncode(modelLng.lngtitle) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">绑定网址：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="url" id="url" size="50" maxlength="200" value="<%= Server.HtmlEncode(modelLng.url) %>" /> <span class="cautiontitle">可留空</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">手机版：</td>
                <td class="trtitle02"><input type="radio" name="iswap" value="1"<%= modelLng.iswap == 1 ? " checked=\"checked\"" : "" %> /> 开启&nbsp; <input type="radio" name="iswap" value="0"<%= modelLng.iswap != 1 ? " checked=\"checked\"" : "" %> /> 关闭</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">独立目录：</td>
                <td class="trtitle02"><input type="radio" name="ispack" value="1"<%= modelLng.ispack == 1 ? " checked=\"checked\"" : "" %> /> 是&nbsp; <input type="radio" name="ispack" value="0"<%= modelLng.ispack != 1 ? " checked=\"checked\"" : "" %> /> 否
                    &nbsp; 目录名：<input type="text" class="infoInput" name="packname" id="packname" size="20" maxlength="50" value="<%= Server.HtmlEncode(modelLng.packname) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:savelng();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
