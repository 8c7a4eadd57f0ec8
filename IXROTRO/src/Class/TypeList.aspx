<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TypeList.aspx.cs" Inherits="IXROTRO.AdminSoft.Class.TypeList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>栏目管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加栏目" onclick="javascript:parent.onbotton('添加栏目','Class/TypeAdd.aspx?upid=0&topid=0&styleid=1&mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'typeadd0',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="添加单页" onclick="javascript:parent.onbotton('添加单页','Class/TypeAdd.aspx?upid=0&topid=0&styleid=4&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'typeadd0',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="添加链接" onclick="javascript:parent.onbotton('添加链接','Class/TypeAdd.aspx?upid=0&topid=0&styleid=3&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'typeadd0',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="保存排序" onclick="javascript:submiturl('TypeSetting.aspx?Action=sort','Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="启用所选" onclick="javascript:callrun('TypeSetting.aspx?Action=typesetting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要启用所选栏目吗？','请先选择要操作的栏目',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="禁用所选" onclick="javascript:callrun('TypeSetting.aspx?Action=typesetting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要禁用所选栏目吗？','请先选择要操作的栏目',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="导航显示" onclick="javascript:callrun('TypeSetting.aspx?Action=typesetting','selectinfoid',true,'ismenu',1,'Load.aspx?','确定要在导航中显示所选栏目吗？','请先选择要操作的栏目',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="导航隐藏" onclick="javascript:callrun('TypeSetting.aspx?Action=typesetting','selectinfoid',true,'ismenu',0,'Load.aspx?','确定要在导航中隐藏所选栏目吗？','请先选择要操作的栏目',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="支持WAP" onclick="javascript:callrun('TypeSetting.aspx?Action=typesetting','selectinfoid',true,'iswap',1,'Load.aspx?','确定要让所选栏目支持WAP吗？','请先选择要操作的栏目',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="取消WAP" onclick="javascript:callrun('TypeSetting.aspx?Action=typesetting','selectinfoid',true,'iswap',0,'Load.aspx?','确定要取消所选栏目的WAP吗？','请先选择要操作的栏目',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="生成栏目XML" onclick="javascript:parent.windowsdig('生成栏目XML','iframe:Class/CreateXml.aspx?freshid='+Math.random(),'400px','120px','iframe');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="3%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="6%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                <td width="5%"><a href="#body" onclick="listsort('tid');return false;">ID</a></td>
                <td width="22%"><a href="#body" onclick="listsort('typename');return false;">栏目名称</a></td>
                <td width="8%">类型</td>
                <td width="56%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>', 1000);</script>
</body>
</html>
