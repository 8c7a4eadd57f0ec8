<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="YBBLList.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LanguageList" %>
<%@ Register Src="../Control/MenuBotton.ascx" TagName="MenuBotton" TagPrefix="uc1" %>
<%@ Register Src="../Control/TabLabel.ascx" TagName="TabLabel" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>语言管理</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <uc1:TabLabel ID="TabLabel1" runat="server" />
    <uc1:MenuBotton ID="MenuBotton1" runat="server" />
    <div class="menugroup"><span>按状态查看：</span><ul>
        <li><a class="menuclick" id="isopen1" href="#body" onclick="javascript:dbfilter('isopen','isopen',1,1,2,'selectform','selectall','check_all');" hidefocus="true">开启</a></li>
        <li><a class="menuclick" id="isopen2" href="#body" onclick="javascript:dbfilter('isopen','isopen',2,2,2,'selectform','selectall','check_all');" hidefocus="true">关闭</a></li>
    </ul></div>
    <div class="listbotton">
        <input type="button" class="bottons03" value="添加语言" onclick="javascript:parent.onbotton('添加语言','Language/LanguageAdd.aspx?freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'languageadd',self.frameElement.getAttribute('name'));" />
        <input type="button" class="bottons03" value="保存排序" onclick="javascript:submiturl('LanguageSetting.aspx?Action=lngsort','Load.aspx?','操作成功','操作失败',false,'','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="开启" onclick="javascript:callrun('LanguageSetting.aspx?Action=setting','selectinfoid',true,'isopen',1,'Load.aspx?','确定要开启所选语言吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="关闭" onclick="javascript:callrun('LanguageSetting.aspx?Action=setting','selectinfoid',true,'isopen',0,'Load.aspx?','确定要关闭所选语言吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="开启手机版" onclick="javascript:callrun('LanguageSetting.aspx?Action=setting','selectinfoid',true,'iswap',1,'Load.aspx?','确定要为所选语言开启手机版吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="关闭手机版" onclick="javascript:callrun('LanguageSetting.aspx?Action=setting','selectinfoid',true,'iswap',0,'Load.aspx?','确定要为所选语言关闭手机版吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
        <input type="button" class="bottons03" value="删除" onclick="javascript:callrun('LanguageSetting.aspx?Action=dellng','selectinfoid',true,'','','Load.aspx?','确定要删除所选语言吗？','请先选择要操作的记录',true,'操作成功','操作失败','selectform','selectall','check_all');" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"><input type="checkbox" name="check_all" onclick="select_ok('selectform','selectall','check_all');" /></td>
                <td width="8%"><a href="#body" onclick="listsort('pid'); return false;">排序</a></td>
                <td width="8%"><a href="#body" onclick="listsort('id'); return false;">ID</a></td>
                <td width="20%">语言名称</td>
                <td width="13%"><a href="#body" onclick="listsort('LNG'); return false;">语言代码</a></td>
                <td width="8%">状态</td>
                <td width="38%">操作</td>
            </tr>
        </table>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('<%= LoadUrl %>');</script>
</body>
</html>
