<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbumFileList.aspx.cs" Inherits="IXROTRO.AdminSoft.File.AlbumFileList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>相册图片</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('AlbumFileSetting.aspx?Action=albumfiledel','selectinfoid',true,'','','Load.aspx?','确定要删除吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="8%"><a href="#body" onclick="listsort('afid');return false;">ID</a></td>
                <td width="40%"><a href="#body" onclick="listsort('filetitle');return false;">图片标题</a></td>
                <td width="20%"><a href="#body" onclick="listsort('filename');return false;">文件名</a></td>
                <td width="14%"><a href="#body" onclick="listsort('addtime');return false;">添加时间</a></td>
                <td width="13%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
