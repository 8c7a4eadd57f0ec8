<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TypeUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Class.TypeUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改栏目</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="typeupdate" id="typeupdate" onsubmit="return false;">
        <input type="hidden" name="tid" value="<%= modelTypeList.tid %>" />
        <input type="hidden" name="topid" value="<%= modelTypeList.topid %>" />
        <input type="hidden" name="styleid" value="<%= modelTypeList.styleid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">内容模型：</td>
                <td class="trtitle02"><%= Server.HtmlEncode(ModelName) %></td>
            </tr>
            <tr>
                <td class="trtitle01">上级栏目：</td>
                <td class="trtitle02"><asp:Literal ID="Literal1" runat="server"></asp:Literal></td>
            </tr>
            <tr>
                <td class="trtitle01">栏目名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typename" id="typename" size="40" maxlength="200" value="<%= Server.HtmlEncode(modelTypeList.typename) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">副标题：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="othertypename" id="othertypename" size="40" maxlength="200" value="<%= Server.HtmlEncode(modelTypeList.othertypename) %>" /></td>
            </tr>
<% if (modelTypeList.styleid == 3) { %>
            <tr>
                <td class="trtitle01">链接地址：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typeurl" id="typeurl" size="60" value="<%= Server.HtmlEncode(modelTypeList.typeurl) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
<% } else { %>
            <tr>
                <td class="trtitle01">目录：</td>
                <td class="trtitle02"><%= Server.HtmlEncode(modelTypeList.dirpath) %></td>
            </tr>
            <tr>
                <td class="trtitle01">跳转到：</td>
                <td class="trtitle02"><select name="gotoid" id="gotoid">
                    <option value="0">不跳转</option>
<asp:Literal ID="Literal5" runat="server"></asp:Literal>
                </select></td>
            </tr>
<% } %>
            <tr>
                <td class="trtitle01">栏目图片：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typepic" id="typepic" size="50" value="<%= Server.HtmlEncode(modelTypeList.typepic) %>" /> <label><input type="checkbox" name="beedit" value="1" /> 同时用于所有子栏目</label></td>
            </tr>
            <tr>
                <td class="trtitle01">首页图片：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="typeindexpic" id="typeindexpic" size="50" value="<%= Server.HtmlEncode(modelTypeList.typeindexpic) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">关键词：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="keywords" id="keywords" size="60" maxlength="240" value="<%= Server.HtmlEncode(modelTypeList.keywords) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">描述：</td>
                <td class="trtitle02"><textarea class="infoInput" name="description" id="description" cols="60" rows="3"><%= Server.HtmlEncode(modelTypeList.description) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01">栏目介绍：</td>
                <td class="trtitle02"><textarea class="infoInput" name="content" id="content" cols="60" rows="5"><%= Server.HtmlEncode(modelTypeList.content) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01">浏览权限：</td>
                <td class="trtitle02"><asp:Literal ID="Literal4" runat="server"></asp:Literal></td>
            </tr>
            <tr>
                <td class="trtitle01">栏目设置：</td>
                <td class="trtitle02">
                    <label><input type="checkbox" name="ismenu" value="1"<%= modelTypeList.ismenu == 1 ? " checked=\"checked\"" : "" %> /> 在导航中显示</label>
                    <label><input type="checkbox" name="onindex" value="1"<%= modelTypeList.onindex == 1 ? " checked=\"checked\"" : "" %> /> 首页显示</label>
                    <label><input type="checkbox" name="isaccessory" value="1"<%= modelTypeList.isaccessory == 1 ? " checked=\"checked\"" : "" %> /> 允许上传附件</label>
                    <label><input type="checkbox" name="iswap" value="1"<%= modelTypeList.iswap == 1 ? " checked=\"checked\"" : "" %> /> 支持WAP</label>
                </td>
            </tr>
<% if (modelTypeList.styleid != 3) { %>
            <tr>
                <td class="trtitle01">栏目属性：</td>
                <td class="trtitle02">
                    <label><input type="radio" name="ispart" value="1"<%= modelTypeList.ispart != 0 ? " checked=\"checked\"" : "" %> /> 列表栏目</label>
                    <label><input type="radio" name="ispart" value="0"<%= modelTypeList.ispart == 0 ? " checked=\"checked\"" : "" %> /> 频道封面</label>
                    &nbsp; <label><input type="radio" name="pageclass" value="1"<%= modelTypeList.pageclass == 1 ? " checked=\"checked\"" : "" %> /> 分页</label>
                    <label><input type="radio" name="pageclass" value="0"<%= modelTypeList.pageclass != 1 ? " checked=\"checked\"" : "" %> /> 不分页</label>
                </td>
            </tr>
            <tr>
                <td class="trtitle01">列表读取：</td>
                <td class="trtitle02">
                    <label><input type="checkbox" name="onlymastertable" value="1"<%= modelTypeList.onlymastertable == 1 ? " checked=\"checked\"" : "" %> /> 列表只读主表</label>
                    <label><input type="checkbox" name="conlymt" value="1"<%= modelTypeList.conlymt == 1 ? " checked=\"checked\"" : "" %> /> 内容只读主表</label>
                    <label><input type="checkbox" name="waponlymastertable" value="1"<%= modelTypeList.waponlymastertable == 1 ? " checked=\"checked\"" : "" %> /> WAP列表只读主表</label>
                    <label><input type="checkbox" name="wapconlymt" value="1"<%= modelTypeList.wapconlymt == 1 ? " checked=\"checked\"" : "" %> /> WAP内容只读主表</label>
                </td>
            </tr>
            <tr>
                <td class="trtitle01">每页数量：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="pageput" size="5" value="<%= modelTypeList.pageput %>" /> 最大分页数：<input type="text" class="infoInput" name="pagemax" size="5" value="<%= modelTypeList.pagemax %>" /> （0 为不限）</td>
            </tr>
            <tr>
                <td class="trtitle01">封面模板：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="indextemplates" id="indextemplates" size="40" value="<%= Server.HtmlEncode(modelTypeList.indextemplates) %>" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=indextemplates&filedir=article&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr>
                <td class="trtitle01">列表模板：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="template" id="template" size="40" value="<%= Server.HtmlEncode(modelTypeList.template) %>" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=template&filedir=article&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr>
                <td class="trtitle01">内容模板：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="readtemplate" id="readtemplate" size="40" value="<%= Server.HtmlEncode(modelTypeList.readtemplate) %>" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=readtemplate&filedir=article&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr>
                <td class="trtitle01">列表页文件名：</td>
                <td class="trtitle02"><select name="filenamestyle" id="filenamestyle">
<asp:Literal ID="Literal3" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">内容页文件名：</td>
                <td class="trtitle02"><select name="readnamestyle" id="readnamestyle">
<asp:Literal ID="Literal2" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><label><input type="checkbox" name="beistemplatesedit" value="1" /> 模板、文件名和最大分页数同时用于所有子栏目</label></td>
            </tr>
            <tr>
                <td class="trtitle01">WAP列表模板：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="waptempalte" id="waptempalte" size="40" value="<%= Server.HtmlEncode(modelTypeList.waptempalte) %>" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=waptempalte&filedir=article&skindir=wap&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr>
                <td class="trtitle01">WAP内容模板：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="wapreadtemplate" id="wapreadtemplate" size="40" value="<%= Server.HtmlEncode(modelTypeList.wapreadtemplate) %>" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=wapreadtemplate&filedir=article&skindir=wap&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr>
                <td class="trtitle01">WAP最大分页数：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="wappagemax" size="5" value="<%= modelTypeList.wappagemax %>" /> <label><input type="checkbox" name="editwap" value="1" /> WAP模板和分页数同时用于所有子栏目</label></td>
            </tr>
<% } %>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('TypeSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','typeupdate','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
