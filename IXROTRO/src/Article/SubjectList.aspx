<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SubjectList.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.SubjectList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>专题管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:parent.onbotton('添加专题','Article/SubjectAdd.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'subjectadd',self.frameElement.getAttribute('name'));">添加专题</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:submiturl('SubjectSetting.aspx?action=sort','Load.aspx?','排序已保存','排序失败',false,'','selectform','selectall','check_all');">保存排序</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('SubjectSetting.aspx?action=subsetting','selectinfoid',true,'isclass',1,'Load.aspx?','确定审核所选专题吗？','请先选择专题',true,'操作成功','操作失败','selectform','selectall','check_all');">审核</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('SubjectSetting.aspx?action=subsetting','selectinfoid',true,'isclass',0,'Load.aspx?','确定取消审核所选专题吗？','请先选择专题',true,'操作成功','操作失败','selectform','selectall','check_all');">取消审核</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('SubjectSetting.aspx?action=subsetting','selectinfoid',true,'iswap',1,'Load.aspx?','确定让所选专题支持手机版吗？','请先选择专题',true,'操作成功','操作失败','selectform','selectall','check_all');">开启手机版</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('SubjectSetting.aspx?action=subsetting','selectinfoid',true,'iswap',0,'Load.aspx?','确定关闭所选专题的手机版吗？','请先选择专题',true,'操作成功','操作失败','selectform','selectall','check_all');">关闭手机版</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('SubjectSetting.aspx?action=subsetting','selectinfoid',true,'ishtml',1,'Load.aspx?','确定生成所选专题的静态页吗？','请先选择专题',true,'操作成功','操作失败','selectform','selectall','check_all');">生成静态</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('SubjectSetting.aspx?action=subsetting','selectinfoid',true,'ishtml',0,'Load.aspx?','确定不生成所选专题的静态页吗？','请先选择专题',true,'操作成功','操作失败','selectform','selectall','check_all');">不生成静态</a>
    </div>
    <div class="listfilter">
        审核：<select onchange="listfilter('isclass',this.value)"><option value="">全部</option><option value="1">已审核</option><option value="2">未审核</option></select>
        手机版：<select onchange="listfilter('iswap',this.value)"><option value="">全部</option><option value="1">支持</option><option value="2">不支持</option></select>
        生成：<select onchange="listfilter('ishtml',this.value)"><option value="">全部</option><option value="1">生成</option><option value="2">不生成</option></select>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div id="listitle">
            <table border="0" width="100%">
                <tr>
                    <td width="4%"><input type="checkbox" name="check_all" id="check_all" value="1" onclick="select_ok('selectform','selectall','check_all');" /></td>
                    <td width="8%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                    <td width="8%"><a href="#body" onclick="listsort('sid');return false;">ID</a></td>
                    <td width="6%">语言</td>
                    <td width="34%"><a href="#body" onclick="listsort('subjectname');return false;">专题名称</a></td>
                    <td width="10%">浏览权限</td>
                    <td width="10%">属性</td>
                    <td width="20%">操作</td>
                </tr>
            </table>
        </div>
        <div id="listcontent"></div>
    </form>
    <div id="listpager"></div>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
