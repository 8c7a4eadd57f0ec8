<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberAttList.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberAttList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>会员属性</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menugroup"><span>按状态查看：</span><ul>
        <li><a class="menuclick" id="isclass1" href="#body" onclick="javascript:dbfilter('isclass','isclass',1,1,2,'selectform','selectall','check_all');" hidefocus="true">启用</a></li>
        <li><a class="menuclick" id="isclass2" href="#body" onclick="javascript:dbfilter('isclass','isclass',2,2,2,'selectform','selectall','check_all');" hidefocus="true">停用</a></li>
    </ul></div>
    <div class="menugroup"><span>按验证查看：</span><ul>
        <li><a class="menuclick" id="isvalidate1" href="#body" onclick="javascript:dbfilter('isvalidate','isvalidate',1,1,2,'selectform','selectall','check_all');" hidefocus="true">需验证</a></li>
        <li><a class="menuclick" id="isvalidate2" href="#body" onclick="javascript:dbfilter('isvalidate','isvalidate',2,2,2,'selectform','selectall','check_all');" hidefocus="true">不验证</a></li>
    </ul></div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加会员属性" onclick="javascript:parent.onbotton('添加会员属性','User/MemberAttAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'memberattadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="保存排序" onclick="javascript:submiturl('MemberAttSetting.aspx?Action=sort','Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="启用" onclick="javascript:callrun('MemberAttSetting.aspx?Action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要启用所选属性吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="停用" onclick="javascript:callrun('MemberAttSetting.aspx?Action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要停用所选属性吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('MemberAttSetting.aspx?Action=memattdel','selectinfoid',true,'','','Load.aspx?','确定要删除所选属性吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="4%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="8%"><a href="#body" onclick="listsort('pid'); return false;">排序</a></td>
                <td width="8%"><a href="#body" onclick="listsort('maid'); return false;">ID</a></td>
                <td width="20%">属性名称</td>
                <td width="20%">字段名</td>
                <td width="14%">输入类型</td>
                <td width="8%">验证</td>
                <td width="8%">状态</td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
