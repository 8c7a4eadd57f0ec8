<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BbsTypeList.aspx.cs" Inherits="IXROTRO.AdminSoft.Bbs.BbsTypeList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>留言板管理</title>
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
            <li><a class="menuclick" href="#body" onclick="parent.onbotton('添加留言板','Bbs/BbsTypeAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'bbstypeadd',self.frameElement.getAttribute('name'));return false;" hidefocus="true">添加留言板</a></li>
            <li><a class="menuclick" href="#body" onclick="submiturl('BbsTypeSetting.aspx?action=sort&freshid='+Math.random(),'Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');return false;" hidefocus="true">保存排序</a></li>
        </ul></div>
        <div class="menugroup"><span>所选设为：</span><ul>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">开启</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">关闭</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'ismenu',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">显示在菜单</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'ismenu',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">不显示在菜单</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'isseccode',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">需要验证码</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'isseccode',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">不需验证码</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'iswap',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">开启WAP</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('BbsTypeSetting.aspx?action=setting','selectinfoid',true,'iswap',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">关闭WAP</a></li>
        </ul></div>
        <div class="menugroup"><span>按状态查看：</span><ul>
            <li><a class="menuclick" id="isclass1" href="#body" onclick="dbfilter('isclass','isclass',1,1,2,'selectform','selectall','check_all');return false;" hidefocus="true">已开启</a></li>
            <li><a class="menuclick" id="isclass2" href="#body" onclick="dbfilter('isclass','isclass',2,2,2,'selectform','selectall','check_all');return false;" hidefocus="true">已关闭</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table class="listitle" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr>
                <td width="4%"><input type="checkbox" name="check_all" id="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="7%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                <td width="7%"><a href="#body" onclick="listsort('btid');return false;">编号</a></td>
                <td width="6%">语言</td>
                <td width="30%"><a href="#body" onclick="listsort('typename');return false;">留言板名称</a></td>
                <td width="10%">访问权限</td>
                <td width="7%">菜单</td>
                <td width="11%">验证码/WAP/开启</td>
                <td width="18%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
