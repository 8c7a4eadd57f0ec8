<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberClassList.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberClassList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>会员等级</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menugroup"><span>按状态查看：</span><ul>
        <li><a class="menuclick" id="isclass1" href="#body" onclick="javascript:dbfilter('isclass','isclass',1,1,2,'selectform','selectall','check_all');" hidefocus="true">开启</a></li>
        <li><a class="menuclick" id="isclass2" href="#body" onclick="javascript:dbfilter('isclass','isclass',2,2,2,'selectform','selectall','check_all');" hidefocus="true">关闭</a></li>
    </ul></div>
    <div class="menugroup"><span>按积分兑换查看：</span><ul>
        <li><a class="menuclick" id="isinter1" href="#body" onclick="javascript:dbfilter('isinter','isinter',1,1,2,'selectform','selectall','check_all');" hidefocus="true">可兑换</a></li>
        <li><a class="menuclick" id="isinter2" href="#body" onclick="javascript:dbfilter('isinter','isinter',2,2,2,'selectform','selectall','check_all');" hidefocus="true">不可兑换</a></li>
    </ul></div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加会员等级" onclick="javascript:parent.onbotton('添加会员等级','User/MemberClassAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'memberclassadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="开启" onclick="javascript:callrun('MemberClassSetting.aspx?Action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要开启所选会员等级吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="关闭" onclick="javascript:callrun('MemberClassSetting.aspx?Action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要关闭所选会员等级吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('MemberClassSetting.aspx?Action=memberclassdel','selectinfoid',true,'','','Load.aspx?','确定要删除所选会员等级吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="10%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%">ID</td>
                <td width="40%">等级名称</td>
                <td width="10%">所需积分</td>
                <td width="10%">积分兑换</td>
                <td width="10%">状态</td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
