<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelAttList.aspx.cs" Inherits="IXROTRO.AdminSoft.Model.ModelAttList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>字段管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加字段" onclick="javascript:parent.onbotton('添加字段','Model/ModelAttrAdd.aspx?mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'attadd<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="保存排序" onclick="javascript:submiturl('ModelAttSetting.aspx?Action=attrsort','Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除所选" onclick="javascript:callrun('ModelAttSetting.aspx?Action=delattr','selectinfoid',true,'','','Load.aspx?','确定要删除所选字段吗？删除后不能恢复。','请先选择要删除的字段（系统字段不能删除）',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <div class="menubotton">
        <div class="menugroup"><span>状态：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','1');return false;">已启用</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isclass','2');return false;">已禁用</a></li>
        </ul></div>
        <div class="menugroup"><span>必填：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('isvalidate','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isvalidate','1');return false;">是</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('isvalidate','2');return false;">否</a></li>
        </ul></div>
        <div class="menugroup"><span>搜索：</span><ul>
            <li><a class="menuclick" href="#body" onclick="listfilter('issearch','');return false;">全部</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('issearch','1');return false;">是</a></li>
            <li><a class="menuclick" href="#body" onclick="listfilter('issearch','2');return false;">否</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="6%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                <td width="6%"><a href="#body" onclick="listsort('aid');return false;">ID</a></td>
                <td width="18%"><a href="#body" onclick="listsort('typename');return false;">字段名称</a></td>
                <td width="17%"><a href="#body" onclick="listsort('attrname');return false;">字段</a></td>
                <td width="12%"><a href="#body" onclick="listsort('inputtype');return false;">类型</a></td>
                <td width="7%">搜索</td>
                <td width="7%">必填</td>
                <td width="7%">系统</td>
                <td width="7%">状态</td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
