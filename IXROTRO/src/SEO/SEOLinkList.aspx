<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkList.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>关键词链接</title>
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
        <input type="button" class="bottons03" value="添加关键词" onclick="javascript:parent.onbotton('添加关键词','SEO/SEOLinkAdd.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'keylinkadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="保存排序" onclick="javascript:submiturl('SEOLinkSetting.aspx?Action=keysort','Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="设为链接" onclick="javascript:callrun('SEOLinkSetting.aspx?Action=setting','selectinfoid',true,'islink',1,'Load.aspx?','确定要把所选关键词设为链接吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="取消链接" onclick="javascript:callrun('SEOLinkSetting.aspx?Action=setting','selectinfoid',true,'islink',0,'Load.aspx?','确定要取消所选关键词的链接吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="设为推荐" onclick="javascript:callrun('SEOLinkSetting.aspx?Action=setting','selectinfoid',true,'istop',1,'Load.aspx?','确定要推荐所选关键词吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="取消推荐" onclick="javascript:callrun('SEOLinkSetting.aspx?Action=setting','selectinfoid',true,'istop',0,'Load.aspx?','确定要取消推荐所选关键词吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除所选" onclick="javascript:callrun('SEOLinkSetting.aspx?Action=delkey','selectinfoid',true,'','','Load.aspx?','确定要删除所选关键词吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <div class="menubotton">
        <div class="menugroup"><span>链接：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('islink','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('islink','1');return false;">链接</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('islink','2');return false;">不链接</a></li>
        </ul></div>
        <div class="menugroup"><span>推荐：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('istop','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('istop','1');return false;">推荐</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('istop','2');return false;">不推荐</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                <td width="10%"><a href="#body" onclick="listsort('kid');return false;">ID</a></td>
                <td width="30%"><a href="#body" onclick="listsort('keywordname');return false;">关键词</a></td>
                <td width="15%"><a href="#body" onclick="listsort('hit');return false;">点击</a></td>
                <td width="10%"><a href="#body" onclick="listsort('islink');return false;">链接</a></td>
                <td width="10%"><a href="#body" onclick="listsort('istop');return false;">推荐</a></td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
