<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CallList.aspx.cs" Inherits="IXROTRO.AdminSoft.CallMain.CallList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>在线客服</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加客服" onclick="javascript:parent.onbotton('添加客服','CallMain/CallAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'calladd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="保存排序" onclick="javascript:submiturl('CallSetting.aspx?Action=sort','Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="启用所选" onclick="javascript:callrun('CallSetting.aspx?Action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要启用所选客服吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="禁用所选" onclick="javascript:callrun('CallSetting.aspx?Action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要禁用所选客服吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除所选" onclick="javascript:callrun('CallSetting.aspx?Action=calldel','selectinfoid',true,'','','Load.aspx?','确定要删除所选客服吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <div class="menubotton">
        <div class="menugroup"><span>状态：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','1');return false;">已启用</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','2');return false;">已禁用</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                <td width="10%"><a href="#body" onclick="listsort('cid');return false;">ID</a></td>
                <td width="30%"><a href="#body" onclick="listsort('name');return false;">客服名称</a></td>
                <td width="20%"><a href="#body" onclick="listsort('type');return false;">客服类型</a></td>
                <td width="10%"><a href="#body" onclick="listsort('isclass');return false;">状态</a></td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
