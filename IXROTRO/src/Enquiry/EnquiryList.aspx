<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EnquiryList.cs" Inherits="IXROTRO.AdminSoft.Enquiry.EnquiryList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>询价管理</title>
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
            <li><a class="menuclick" href="#body" onclick="parent.windowsdig('搜索询价单','iframe:Enquiry/EnquirySearch.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),'460px','180px','iframe');return false;" hidefocus="true">搜索</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('EnquirySetting.aspx?action=enquirydel','selectinfoid',true,'','','Load.aspx?','确定要删除吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">删除所选</a></li>
        </ul></div>
        <div class="menugroup"><span>按状态查看：</span><ul>
            <li><a class="menuclick" id="isclass1" href="#body" onclick="dbfilter('isclass','isclass',1,1,3,'selectform','selectall','check_all');return false;" hidefocus="true">未处理</a></li>
            <li><a class="menuclick" id="isclass2" href="#body" onclick="dbfilter('isclass','isclass',2,2,3,'selectform','selectall','check_all');return false;" hidefocus="true">已处理</a></li>
            <li><a class="menuclick" id="isclass3" href="#body" onclick="dbfilter('isclass','isclass',3,3,3,'selectform','selectall','check_all');return false;" hidefocus="true">无效</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table class="listitle" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" id="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%"><a href="#body" onclick="listsort('eid');return false;">编号</a></td>
                <td width="20%"><a href="#body" onclick="listsort('enquirysn');return false;">询价单号</a></td>
                <td width="15%"><a href="#body" onclick="listsort('linkman');return false;">联系人</a></td>
                <td width="10%">身份</td>
                <td width="17%"><a href="#body" onclick="listsort('addtime');return false;">提交时间</a></td>
                <td width="10%"><a href="#body" onclick="listsort('isclass');return false;">状态</a></td>
                <td width="13%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
