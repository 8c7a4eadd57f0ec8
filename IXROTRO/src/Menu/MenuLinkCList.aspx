<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuLinkCList.aspx.cs" Inherits="IXROTRO.AdminSoft.Menu.MenuLinkCList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>子菜单管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加子菜单" onclick="javascript:parent.onbotton('添加子菜单','Menu/MenuLinkAdd.aspx?mlid=<%= RALDENO.Common.UrlOper.GetInt("mlid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'menulinkadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="保存排序" onclick="javascript:submiturl('MenuLinkListSetting.aspx?Action=sort','Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="显示所选" onclick="javascript:callrun('MenuLinkListSetting.aspx?Action=showhide','selectinfoid',true,'isshow',1,'Load.aspx?','确定要显示所选菜单吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="隐藏所选" onclick="javascript:callrun('MenuLinkListSetting.aspx?Action=showhide','selectinfoid',true,'isshow',0,'Load.aspx?','确定要隐藏所选菜单吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除所选" onclick="javascript:callrun('MenuLinkListSetting.aspx?Action=del','selectinfoid',true,'','','Load.aspx?','确定要删除所选菜单及其子菜单吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <div class="menubotton">
        <div class="menugroup"><span>状态：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('isshow','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isshow','1');return false;">显示</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isshow','2');return false;">隐藏</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="3%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="6%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                <td width="6%"><a href="#body" onclick="listsort('mlid');return false;">ID</a></td>
                <td width="30%"><a href="#body" onclick="listsort('menuname');return false;">菜单名称</a></td>
                <td width="25%"><a href="#body" onclick="listsort('loadfun');return false;">调用标识</a></td>
                <td width="10%"><a href="#body" onclick="listsort('isshow');return false;">显示</a></td>
                <td width="20%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
