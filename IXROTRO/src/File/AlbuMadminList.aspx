<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbuMadminList.aspx.cs" Inherits="IXROTRO.AdminSoft.File.AlbuMadminList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>相册管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menubotton">
        <div class="menugroup"><span>按审核查看：</span><ul>
            <li><a class="menuclick" href="#body" onclick="javascript:listfilter('isclass','');return false;" hidefocus="true">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="javascript:listfilter('isclass',1);return false;" hidefocus="true">已审核</a></li>
            <li><a class="menuclick" href="#body" onclick="javascript:listfilter('isclass',2);return false;" hidefocus="true">未审核</a></li>
        </ul></div>
        <div class="menugroup"><span>按置顶查看：</span><ul>
            <li><a class="menuclick" href="#body" onclick="javascript:listfilter('istop','');return false;" hidefocus="true">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="javascript:listfilter('istop',1);return false;" hidefocus="true">已置顶</a></li>
            <li><a class="menuclick" href="#body" onclick="javascript:listfilter('istop',2);return false;" hidefocus="true">未置顶</a></li>
        </ul></div>
    </div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加相册" onclick="javascript:parent.onbotton('添加相册','File/AlbuMadd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'albumadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="审核" onclick="javascript:callrun('AblumSetting.aspx?Action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="取消审核" onclick="javascript:callrun('AblumSetting.aspx?Action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="置顶" onclick="javascript:callrun('AblumSetting.aspx?Action=setting','selectinfoid',true,'istop',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="取消置顶" onclick="javascript:callrun('AblumSetting.aspx?Action=setting','selectinfoid',true,'istop',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('AblumSetting.aspx?Action=albumdel','selectinfoid',true,'','','Load.aspx?','确定要删除吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%"><a href="#body" onclick="listsort('amid');return false;">ID</a></td>
                <td width="40%"><a href="#body" onclick="listsort('title');return false;">相册名称</a></td>
                <td width="15%"><a href="#body" onclick="listsort('addtime');return false;">添加时间</a></td>
                <td width="10%"><a href="#body" onclick="listsort('isclass');return false;">审核</a></td>
                <td width="20%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
