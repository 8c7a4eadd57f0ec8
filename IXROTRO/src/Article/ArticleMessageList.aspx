<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleMessageList.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleMessageList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>评论管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleMessageSetting.aspx?action=setting','selectinfoid',true,'isclass',1,'Load.aspx?','确定审核所选评论吗？','请先选择评论',true,'操作成功','操作失败','selectform','selectall','check_all');">审核</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleMessageSetting.aspx?action=setting','selectinfoid',true,'isclass',0,'Load.aspx?','确定取消审核所选评论吗？','请先选择评论',true,'操作成功','操作失败','selectform','selectall','check_all');">取消审核</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('ArticleMessageSetting.aspx?action=acmessagedel','selectinfoid',true,'','','Load.aspx?','确定删除所选评论吗？删除后不能恢复。','请先选择评论',true,'删除成功','删除失败','selectform','selectall','check_all');">删除</a>
    </div>
    <div class="listfilter">
        审核：<select onchange="listfilter('isclass',this.value)"><option value="">全部</option><option value="1">已审核</option><option value="2">未审核</option></select>
        回复：<select onchange="listfilter('isreply',this.value)"><option value="">全部</option><option value="1">已回复</option><option value="2">未回复</option></select>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div id="listitle">
            <table border="0" width="100%">
                <tr>
                    <td width="4%"><input type="checkbox" name="check_all" id="check_all" value="1" onclick="select_ok('selectform','selectall','check_all');" /></td>
                    <td width="7%"><a href="#body" onclick="listsort('dmid');return false;">ID</a></td>
                    <td width="14%">IP</td>
                    <td width="14%"><a href="#body" onclick="listsort('name');return false;">姓名</a></td>
                    <td width="6%"><a href="#body" onclick="listsort('support');return false;">支持</a></td>
                    <td width="6%"><a href="#body" onclick="listsort('oppose');return false;">反对</a></td>
                    <td width="14%"><a href="#body" onclick="listsort('addtime');return false;">评论时间</a></td>
                    <td width="14%"><a href="#body" onclick="listsort('retime');return false;">回复时间</a></td>
                    <td width="6%">回复</td>
                    <td width="6%">审核</td>
                    <td width="9%">操作</td>
                </tr>
            </table>
        </div>
        <div id="listcontent"></div>
    </form>
    <div id="listpager"></div>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
