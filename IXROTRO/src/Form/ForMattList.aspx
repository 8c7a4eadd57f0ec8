<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ForMattList.cs" Inherits="IXROTRO.AdminSoft.Form.ForMattList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>表单字段</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menubotton">
        <div class="menugroup"><span>操作：</span><ul>
            <li><a class="menuclick" href="#body" onclick="parent.onbotton('添加字段','Form/FormAttAdd.aspx?fgid='+getparam(adminlist.url,'fgid')+'&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'formattadd'+getparam(adminlist.url,'fgid'),self.frameElement.getAttribute('name'));return false;" hidefocus="true">添加字段</a></li>
            <li><a class="menuclick" href="#body" onclick="submiturl('FormAttrSetting.aspx?action=attrsort&freshid='+Math.random(),'Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');return false;" hidefocus="true">保存排序</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('FormAttrSetting.aspx?action=delformattr','attrselectinfoid',true,'','','Load.aspx?','确定要删除吗？删除后不能恢复。','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">删除所选</a></li>
        </ul></div>
        <div class="menugroup"><span>所选设为：</span><ul>
            <li><a class="menuclick" href="#body" onclick="callrun('FormAttrSetting.aspx?action=attrsetting','attrselectinfoid',true,'isclass',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">启用</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('FormAttrSetting.aspx?action=attrsetting','attrselectinfoid',true,'isclass',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">停用</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('FormAttrSetting.aspx?action=attrsetting','attrselectinfoid',true,'isvalidate',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">必填</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('FormAttrSetting.aspx?action=attrsetting','attrselectinfoid',true,'isvalidate',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">非必填</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('FormAttrSetting.aspx?action=attrsetting','attrselectinfoid',true,'isline',1,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">后台不显示</a></li>
            <li><a class="menuclick" href="#body" onclick="callrun('FormAttrSetting.aspx?action=attrsetting','attrselectinfoid',true,'isline',0,'Load.aspx?','确定要修改所选记录吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');return false;" hidefocus="true">后台显示</a></li>
        </ul></div>
        <div class="menugroup"><span>按状态查看：</span><ul>
            <li><a class="menuclick" id="isclass1" href="#body" onclick="dbfilter('isclass','isclass',1,1,2,'selectform','selectall','check_all');return false;" hidefocus="true">已启用</a></li>
            <li><a class="menuclick" id="isclass2" href="#body" onclick="dbfilter('isclass','isclass',2,2,2,'selectform','selectall','check_all');return false;" hidefocus="true">已停用</a></li>
            <li><a class="menuclick" id="isvalidate1" href="#body" onclick="dbfilter('isvalidate','isvalidate',1,1,2,'selectform','selectall','check_all');return false;" hidefocus="true">必填</a></li>
            <li><a class="menuclick" id="isvalidate2" href="#body" onclick="dbfilter('isvalidate','isvalidate',2,2,2,'selectform','selectall','check_all');return false;" hidefocus="true">非必填</a></li>
        </ul></div>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table class="listitle" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr>
                <td width="4%"><input type="checkbox" name="check_all" id="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="8%"><a href="#body" onclick="listsort('pid');return false;">排序</a></td>
                <td width="8%"><a href="#body" onclick="listsort('faid');return false;">编号</a></td>
                <td width="20%"><a href="#body" onclick="listsort('typename');return false;">字段名称</a></td>
                <td width="17%"><a href="#body" onclick="listsort('attrname');return false;">字段代码</a></td>
                <td width="12%">类型</td>
                <td width="7%">后台不显示</td>
                <td width="7%">必填</td>
                <td width="7%">启用</td>
                <td width="10%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
