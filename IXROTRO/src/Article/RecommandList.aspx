<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RecommandList.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.RecommandList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>推荐位管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:parent.onbotton('添加推荐位','Article/RecommandAdd.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'recomadd',self.frameElement.getAttribute('name'));">添加推荐位</a>
        <a class="bottons03" href="#body" hidefocus="true" onclick="javascript:callrun('RecommandSetting.aspx?action=delrecomm','selectinfoid',true,'','','Load.aspx?','确定删除所选推荐位吗？','请先选择推荐位',true,'删除成功','删除失败','selectform','selectall','check_all');">删除</a>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div id="listitle">
            <table border="0" width="100%">
                <tr>
                    <td width="8%"><input type="checkbox" name="check_all" id="check_all" value="1" onclick="select_ok('selectform','selectall','check_all');" /></td>
                    <td width="10%"><a href="#body" onclick="listsort('dlid');return false;">ID</a></td>
                    <td width="12%">语言</td>
                    <td width="40%"><a href="#body" onclick="listsort('labelname');return false;">推荐位名称</a></td>
                    <td width="20%"><a href="#body" onclick="listsort('mid');return false;">所属模型</a></td>
                    <td width="10%">操作</td>
                </tr>
            </table>
        </div>
        <div id="listcontent"></div>
    </form>
    <div id="listpager"></div>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
