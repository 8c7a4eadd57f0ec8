<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VoteMainList.aspx.cs" Inherits="IXROTRO.AdminSoft.Vote.VoteMainList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>调查问题</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menubotton">
        <div class="menugroup"><span>操作：</span><ul>
            <li><a class="menuclick" href="#body" onclick="parent.onbotton('添加问题','Vote/VoteAdd.aspx?vtid='+getparam(adminlist.url,'vtid')+'&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'voteadd'+getparam(adminlist.url,'vtid'),self.frameElement.getAttribute('name'));return false;" hidefocus="true">添加问题</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('VoteSetting.aspx?action=votemaindel','selectinfoid',true,'','','Load.aspx?','确定要删除吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">删除所选</a></li>
        </ul></div>
        <div class="menugroup"><span>所选设为：</span><ul>
            <li><a class="menuclick" href="#body" onclick="callrun('VoteSetting.aspx?action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">显示</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('VoteSetting.aspx?action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">隐藏</a></li>
        </ul></div>
        <div class="menugroup"><span>按状态查看：</span><ul>
            <li><a class="menuclick" id="isclass1" href="#body" onclick="dbfilter('isclass','isclass',1,1,2,'selectform','selectall','check_all');return false;" hidefocus="true">已显示</a></li>
            <li><a class="menuclick" id="isclass2" href="#body" onclick="dbfilter('isclass','isclass',2,2,2,'selectform','selectall','check_all');return false;" hidefocus="true">已隐藏</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table class="listitle" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr>
                <td width="3%"><input type="checkbox" name="check_all" id="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="7%"><a href="#body" onclick="listsort('viid');return false;">编号</a></td>
                <td width="40%"><a href="#body" onclick="listsort('votename');return false;">问题</a></td>
                <td width="15%"><a href="#body" onclick="listsort('Y');return false;">类型</a></td>
                <td width="10%">选项数</td>
                <td width="8%">显示</td>
                <td width="17%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
