<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuLinkUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Menu.MenuLinkUpdate" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改菜单</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="menulinkform" id="menulinkform" onsubmit="return false;">
        <input type="hidden" name="Id" value="<%= Id %>" />
        <input type="hidden" name="ActionType" value="Edit" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">菜单名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" id="menulinkname" runat="server" size="40" maxlength="100" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">调用标识：</td>
                <td class="trtitle02"><input type="text" class="infoInput" id="menulinkloadfun" runat="server" size="40" maxlength="100" />
                    <span class="trtitle03">一级菜单为权限类型，二级菜单为页面标识（loadfun），三级菜单为权限名称</span></td>
            </tr>
            <tr>
                <td class="trtitle01">链接地址：</td>
                <td class="trtitle02"><input type="text" class="infoInput" id="menulinkurl" runat="server" size="60" maxlength="250" />
                    <span class="trtitle03">如 Index.aspx?loadfun=advertlist</span></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('MenuLinkListSetting.aspx?Action=infosave','Load.aspx?','操作成功','操作失败',false,'','menulinkform','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
