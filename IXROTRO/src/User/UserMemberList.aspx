<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMemberList.aspx.cs" Inherits="IXROTRO.AdminSoft.User.UserMemberList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>会员列表</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menugroup"><span>按状态查看：</span><ul>
        <li><a class="menuclick" id="isclass1" href="#body" onclick="javascript:dbfilter('isclass','isclass',1,1,2,'selectform','selectall','check_all');" hidefocus="true">正常</a></li>
        <li><a class="menuclick" id="isclass2" href="#body" onclick="javascript:dbfilter('isclass','isclass',2,2,2,'selectform','selectall','check_all');" hidefocus="true">锁定</a></li>
    </ul></div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加会员" onclick="javascript:parent.onbotton('添加会员','User/UserMemberAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'memberadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="搜索会员" onclick="javascript:parent.windowsdig('搜索会员','iframe:User/UserMemberSearch.aspx?iframename='+self.frameElement.getAttribute('name'),'500px','260px','iframe');" />
        <input type="button" class="bottons03" value="正常" onclick="javascript:callrun('UserMemberSetting.aspx?action=setting','memberselectinfoid',true,'isclass',1,'Load.aspx?','确定要把所选会员设为正常吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="锁定" onclick="javascript:callrun('UserMemberSetting.aspx?action=setting','memberselectinfoid',true,'isclass',0,'Load.aspx?','确定要锁定所选会员吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('UserMemberSetting.aspx?action=memberdel','memberselectinfoid',true,'','','Load.aspx?','确定要删除所选会员吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="显示全部" onclick="javascript:$.each(['isclass','country','province','city','district'],function(i,n){adminlist.url=setparam(adminlist.url,n,'');});$('a.menuclick').removeClass('hover');listfilter('mcid','');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="4%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="8%"><a href="#body" onclick="listsort('userid'); return false;">ID</a></td>
                <td width="20%"><a href="#body" onclick="listsort('username'); return false;">用户名</a></td>
                <td width="15%">会员等级</td>
                <td width="25%">邮箱</td>
                <td width="8%"><a href="#body" onclick="listsort('integral'); return false;">积分</a></td>
                <td width="8%"><a href="#body" onclick="listsort('visitcount'); return false;">登录</a></td>
                <td width="5%">状态</td>
                <td width="7%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
