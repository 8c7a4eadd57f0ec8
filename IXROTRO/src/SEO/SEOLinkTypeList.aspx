<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkTypeList.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkTypeList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>关键词分类</title>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加关键词分类" onclick="javascript:parent.onbotton('添加关键词分类','SEO/SEOLinkTypeAdd.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'keylinktypeadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="删除所选" onclick="javascript:callrun('SEOLinkTypeSetting.aspx?Action=delkeytype','selectinfoid',true,'','','Load.aspx?','确定要删除所选关键词分类吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%"><a href="#body" onclick="listsort('ktid');return false;">ID</a></td>
                <td width="10%">语言</td>
                <td width="25%"><a href="#body" onclick="listsort('keytypename');return false;">分类名称</a></td>
                <td width="40%">关键词</td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
