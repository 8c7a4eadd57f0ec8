<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessList.aspx.cs" Inherits="IXROTRO.AdminSoft.Form.MessList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>表单信息</title>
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
            <li><a class="menuclick" href="#body" onclick="callrun('FormSetting.aspx?action=formmessagedel','messselectinfoid',true,'','','Load.aspx?','确定要删除吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">删除所选</a></li>
        </ul></div>
        <div class="menugroup"><span>所选设为：</span><ul>
            <li><a class="menuclick" href="#body" onclick="callrun('FormSetting.aspx?action=messsetting','messselectinfoid',true,'isreply',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">已回复</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('FormSetting.aspx?action=messsetting','messselectinfoid',true,'isreply',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">未回复</a></li>
        </ul></div>
        <div class="menugroup"><span>按状态查看：</span><ul>
            <li><a class="menuclick" id="isreply1" href="#body" onclick="dbfilter('isreply','isreply',1,1,2,'selectform','selectall','check_all');return false;" hidefocus="true">已回复</a></li>
            <li><a class="menuclick" id="isreply2" href="#body" onclick="dbfilter('isreply','isreply',2,2,2,'selectform','selectall','check_all');return false;" hidefocus="true">未回复</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table class="listitle" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" id="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%"><a href="#body" onclick="listsort('fvid');return false;">编号</a></td>
                <td width="60%"><a href="#body" onclick="listsort('addtime');return false;">提交时间</a></td>
                <td width="10%">回复</td>
                <td width="15%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
