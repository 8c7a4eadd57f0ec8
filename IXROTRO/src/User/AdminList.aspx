<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminList.cs" Inherits="IXROTRO.AdminSoft.User.AdminList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>管理员</title>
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
        <li><a class="menuclick" id="isclass2" href="#body" onclick="javascript:dbfilter('isclass','isclass',2,2,2,'selectform','selectall','check_all');" hidefocus="true">禁用</a></li>
    </ul></div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加管理员" onclick="javascript:parent.onbotton('添加管理员','User/AdminAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'adminadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="启用" onclick="javascript:callrun('AdminSetting.aspx?Action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要启用所选管理员吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="禁用" onclick="javascript:callrun('AdminSetting.aspx?Action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要禁用所选管理员吗？禁用后不能登录。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('AdminSetting.aspx?Action=delmanage','selectinfoid',true,'','','Load.aspx?','确定要删除所选管理员吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="修改我的密码" onclick="javascript:parent.windowsdig('修改密码','iframe:User/AdminPassWord.aspx','460px','320px','iframe');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="4%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="6%">ID</td>
                <td width="15%">用户名</td>
                <td width="13%">姓名</td>
                <td width="10%">管理组</td>
                <td width="14%">添加时间</td>
                <td width="5%">登录</td>
                <td width="10%">登录IP</td>
                <td width="7%">状态</td>
                <td width="16%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
