<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LngPackList.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LngPackList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>语言包</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menugroup"><span>按锁定查看：</span><ul>
        <li><a class="menuclick" id="lockin1" href="#body" onclick="javascript:dbfilter('lockin','lockin',1,1,2,'selectform','selectall','check_all');" hidefocus="true">系统内置</a></li>
        <li><a class="menuclick" id="lockin2" href="#body" onclick="javascript:dbfilter('lockin','lockin',2,2,2,'selectform','selectall','check_all');" hidefocus="true">自定义</a></li>
    </ul></div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加语言包" onclick="javascript:parent.onbotton('添加语言包','Language/LngPackAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'lngpackadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('LngPackSetting.aspx?Action=dellngpack','selectinfoid',true,'','','Load.aspx?','确定要删除所选语言包吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="4%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="5%"><a href="#body" onclick="listsort('lpid'); return false;">ID</a></td>
                <td width="21%">名称</td>
                <td width="18%"><a href="#body" onclick="listsort('keycode'); return false;">调用代码</a></td>
                <td width="42%">内容</td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
