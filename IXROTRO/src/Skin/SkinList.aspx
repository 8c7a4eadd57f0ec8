<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SkinList.aspx.cs" Inherits="IXROTRO.AdminSoft.Skin.SkinList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板风格</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加模板风格" onclick="javascript:parent.onbotton('添加模板风格','Skin/SkinAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'skinadd',self.frameElement.getAttribute('name'));" />
    </div>
    <div class="menubotton">
        <div class="menugroup"><span>内置：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('lockin','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('lockin','1');return false;">内置风格</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('lockin','2');return false;">自定义风格</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="10%">ID</td>
                <td width="35%">风格名称</td>
                <td width="15%">目录代码</td>
                <td width="10%">内置</td>
                <td width="10%">当前使用</td>
                <td width="20%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
