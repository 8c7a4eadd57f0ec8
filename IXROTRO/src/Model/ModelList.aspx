<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelList.cs" Inherits="IXROTRO.AdminSoft.Model.ModelList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模型管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加模型" onclick="javascript:parent.onbotton('添加模型','Model/ModelAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'modeladd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="启用所选" onclick="javascript:callrun('ModelSetting.aspx?Action=modelsetting','selectinfoid',true,'isclass',1,'Load.aspx?','确定要启用所选模型吗？','请先选择要操作的模型',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="禁用所选" onclick="javascript:callrun('ModelSetting.aspx?Action=modelsetting','selectinfoid',true,'isclass',0,'Load.aspx?','确定要禁用所选模型吗？','请先选择要操作的模型',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="开启相册" onclick="javascript:callrun('ModelSetting.aspx?Action=modelsetting','selectinfoid',true,'isalbum',1,'Load.aspx?','确定要为所选模型开启相册吗？','请先选择要操作的模型',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="关闭相册" onclick="javascript:callrun('ModelSetting.aspx?Action=modelsetting','selectinfoid',true,'isalbum',0,'Load.aspx?','确定要为所选模型关闭相册吗？','请先选择要操作的模型',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="开启评论" onclick="javascript:callrun('ModelSetting.aspx?Action=modelsetting','selectinfoid',true,'ismessage',1,'Load.aspx?','确定要为所选模型开启评论吗？','请先选择要操作的模型',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="关闭评论" onclick="javascript:callrun('ModelSetting.aspx?Action=modelsetting','selectinfoid',true,'ismessage',0,'Load.aspx?','确定要为所选模型关闭评论吗？','请先选择要操作的模型',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <div class="menubotton">
        <div class="menugroup"><span>状态：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','1');return false;">已启用</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','2');return false;">已禁用</a></li>
        </ul></div>
        <div class="menugroup"><span>类型：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('lockin','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('lockin','1');return false;">系统内置</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('lockin','2');return false;">自定义</a></li>
        </ul></div>
        <div class="menugroup"><span>单页模型：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('isbase','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isbase','1');return false;">是</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isbase','2');return false;">否</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="10%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="10%"><a href="#body" onclick="listsort('mid');return false;">ID</a></td>
                <td width="50%"><a href="#body" onclick="listsort('modelname');return false;">模型名称</a></td>
                <td width="10%"><a href="#body" onclick="listsort('isclass');return false;">状态</a></td>
                <td width="20%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
