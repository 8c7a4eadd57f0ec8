<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PowerGroupList.aspx.cs" Inherits="IXROTRO.AdminSoft.User.PowerGroupList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>权限组</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menugroup"><span>按类型查看：</span><ul>
        <li><a class="menuclick" id="delclass1" href="#body" onclick="javascript:dbfilter('delclass','delclass',1,1,2,'selectform','selectall','check_all');" hidefocus="true">系统内置</a></li>
        <li><a class="menuclick" id="delclass2" href="#body" onclick="javascript:dbfilter('delclass','delclass',2,2,2,'selectform','selectall','check_all');" hidefocus="true">可编辑</a></li>
    </ul></div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加管理组" onclick="javascript:parent.onbotton('添加管理组','User/PowerGrupAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'groupadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('PowerGroupSetting.aspx?Action=delgroup','selectinfoid',true,'','','Load.aspx?','确定要删除所选管理组吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="10%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%">ID</td>
                <td width="60%">管理组名称</td>
                <td width="10%">类型</td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
