<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileAdminList.aspx.cs" Inherits="IXROTRO.AdminSoft.File.FileAdminList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>文件管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="新建文件夹" onclick="javascript:parent.onbotton('新建文件夹','File/FileAdminMadd.aspx?path='+encodeURIComponent($('#filepath').val()||'')+'&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'fileadminmadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="删除所选" onclick="javascript:callrun('FileAdminSetting.aspx?Action=delfile&path='+encodeURIComponent($('#filepath').val()||''),'selectinfoid',true,'','','Load.aspx?','确定要删除所选的文件和文件夹吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="40%">名称</td>
                <td width="10%">大小</td>
                <td width="20%">修改时间</td>
                <td width="25%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>', 10000);</script>
</body>
</html>
