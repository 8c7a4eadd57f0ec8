<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkTypeAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkTypeAdd" %>
<!DOCTYPE html>
<html>
<head>
    <title>添加关键词分类</title>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="keylinktypeadd" id="keylinktypeadd" onsubmit="return false;">
        <input type="hidden" name="mid" value="<%= mid %>" />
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
                <td class="trtitle01">分类名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="keytypename" id="keytypename" size="40" maxlength="200" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">关键词：</td>
                <td class="trtitle02"><textarea class="infoInput" name="keyworklist" id="keyworklist" cols="70" rows="4"></textarea>
                    <span class="trtitle03">多个关键词用英文逗号分隔</span></td>
            </tr>
            <tr>
                <td class="trtitle01">描述：</td>
                <td class="trtitle02"><textarea class="infoInput" name="description" id="description" cols="70" rows="4"></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('SEOLinkTypeSetting.aspx?Action=add','Load.aspx?','操作成功','操作失败',false,'','keylinktypeadd','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
