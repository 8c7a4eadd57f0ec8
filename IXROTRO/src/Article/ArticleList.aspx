<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleList.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>文档管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:parent.onbotton('添加文档','Article/ArticleAdd.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&tid=<%= RALDENO.Common.UrlOper.GetInt("tid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'articleadd',self.frameElement.getAttribute('name'));">添加文档</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:parent.onbotton('批量添加文档','Article/ArticleBatchAdd.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&tid=<%= RALDENO.Common.UrlOper.GetInt("tid", 0) %>&filetype=img&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'articlebatchadd',self.frameElement.getAttribute('name'));">批量添加</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:parent.windowsdig('文档搜索','iframe:Article/ArticleSearch.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&tid=<%= RALDENO.Common.UrlOper.GetInt("tid", 0) %>&iframename='+self.frameElement.getAttribute('name'),'620px','360px','iframe');">搜索</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:submiturl('ArticleSetting.aspx?action=sort','Load.aspx?','排序已保存','排序失败',false,'','selectform','selectall','check_all');">保存排序</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleSetting.aspx?action=setting','articleselectinfoid',true,'isclass',1,'Load.aspx?','确定审核所选文档吗？','请先选择文档',true,'操作成功','操作失败','selectform','selectall','check_all');">审核</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleSetting.aspx?action=setting','articleselectinfoid',true,'isclass',0,'Load.aspx?','确定取消审核所选文档吗？','请先选择文档',true,'操作成功','操作失败','selectform','selectall','check_all');">取消审核</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleSetting.aspx?action=setting','articleselectinfoid',true,'isorder',1,'Load.aspx?','确定置顶所选文档吗？','请先选择文档',true,'操作成功','操作失败','selectform','selectall','check_all');">置顶</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleSetting.aspx?action=setting','articleselectinfoid',true,'isorder',0,'Load.aspx?','确定取消置顶所选文档吗？','请先选择文档',true,'操作成功','操作失败','selectform','selectall','check_all');">取消置顶</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleSetting.aspx?action=setting','articleselectinfoid',true,'ismess',1,'Load.aspx?','确定开启所选文档的评论吗？','请先选择文档',true,'操作成功','操作失败','selectform','selectall','check_all');">开启评论</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleSetting.aspx?action=setting','articleselectinfoid',true,'ismess',0,'Load.aspx?','确定关闭所选文档的评论吗？','请先选择文档',true,'操作成功','操作失败','selectform','selectall','check_all');">关闭评论</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('CreatHtml.aspx','articleselectinfoid',true,'','','Load.aspx?','确定生成所选文档的静态页吗？','请先选择文档',true,'静态页已生成','网站未开启静态页生成','selectform','selectall','check_all');">生成静态</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleSetting.aspx?action=articledel','articleselectinfoid',true,'','','Load.aspx?','确定删除所选文档吗？删除后不能恢复。','请先选择文档',true,'删除成功','删除失败','selectform','selectall','check_all');">删除</a>
    </div>
    <div class="listfilter">
        审核：<select onchange="listfilter('isclass',this.value)"><option value="">全部</option><option value="1">已审核</option><option value="2">未审核</option></select>
        置顶：<select onchange="listfilter('isorder',this.value)"><option value="">全部</option><option value="1">置顶</option><option value="2">未置顶</option></select>
        外链：<select onchange="listfilter('islink',this.value)"><option value="">全部</option><option value="1">外链</option><option value="2">非外链</option></select>
        生成：<select onchange="listfilter('ishtml',this.value)"><option value="">全部</option><option value="1">生成</option><option value="2">不生成</option></select>
        评论：<select onchange="listfilter('ismess',this.value)"><option value="">全部</option><option value="1">开启</option><option value="2">关闭</option></select>
        <a href="#body" onclick="javascript:adminlist.url='<%= LoadUrl %>';listfilter('serchekey','');return false;">清除条件</a>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div id="listitle">
            <table border="0" width="100%">
                <tr>
                    <td width="4%"><input type="checkbox" name="check_all" id="check_all" value="1" onclick="select_ok('selectform','selectall','check_all');" /></td>
                    <td width="7%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                    <td width="7%"><a href="#body" onclick="listsort('did');return false;">ID</a></td>
                    <td width="40%"><a href="#body" onclick="listsort('title');return false;">标题</a></td>
                    <td width="10%"><a href="#body" onclick="listsort('tid');return false;">栏目</a></td>
                    <td width="11%">属性</td>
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
