<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <title>修改关键词</title>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="keylinkedit" id="keylinkedit" onsubmit="return false;">
        <input type="hidden" name="id" value="<%= modelKeyLink.kid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">所属模型：</td>
                <td class="trtitle02"><%= Server.HtmlEncode(ModelName) %></td>
            </tr>
            <tr>
                <td class="trtitle01">所属栏目：</td>
                <td class="trtitle02"><select name="tid" id="tid"><option value="0">所有栏目</option><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr>
                <td class="trtitle01">关键词：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="keywordname" id="keywordname" size="40" maxlength="200" value="<%= Server.HtmlEncode(modelKeyLink.keywordname) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">链接地址：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="linkurl" id="linkurl" size="60" maxlength="250" value="<%= Server.HtmlEncode(modelKeyLink.linkurl) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">是否链接：</td>
                <td class="trtitle02"><label><input type="radio" name="islink" value="1"<%= modelKeyLink.islink == 1 ? " checked=\"checked\"" : "" %> />链接</label>
                    <label><input type="radio" name="islink" value="0"<%= modelKeyLink.islink == 1 ? "" : " checked=\"checked\"" %> />不链接</label></td>
            </tr>
            <tr>
                <td class="trtitle01">是否推荐：</td>
                <td class="trtitle02"><label><input type="radio" name="istop" value="1"<%= modelKeyLink.istop == 1 ? " checked=\"checked\"" : "" %> />推荐</label>
                    <label><input type="radio" name="istop" value="0"<%= modelKeyLink.istop == 1 ? "" : " checked=\"checked\"" %> />不推荐</label></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('SEOLinkSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','keylinkedit','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
