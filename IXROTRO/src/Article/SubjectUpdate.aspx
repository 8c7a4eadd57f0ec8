<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SubjectUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.SubjectUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改专题</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="subjectform" id="subjectform" onsubmit="submiturl('SubjectSetting.aspx?action=update','Load.aspx?','修改成功','修改失败',false,'','subjectform','','');return false;">
        <input type="hidden" name="sid" value="<%= sid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">所属模型</td>
                <td class="trtitle02"><%= Server.HtmlEncode(ModelName) %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">专题名称</td>
                <td class="trtitle02"><input type="text" name="subjectname" id="subjectname" size="50" maxlength="120" value="<%= Server.HtmlEncode(modelSubjectList.subjectname) %>" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">目录名</td>
                <td class="trtitle02"><%= Server.HtmlEncode(modelSubjectList.dirname) %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">专题图片</td>
                <td class="trtitle02">
                    <ul class="addpiclist">
<% if (string.IsNullOrEmpty(modelSubjectList.subpic)) { %>
                        <li id="addsrlisubpic"><a title="选择文件" onclick="javascript:parent.windowsdig('选择文件','iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=picshow&getbyid=addsrlisubpic&fileinputid=subpic&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')" href="#body"><p><img id="addsrsubpic" width="100" height="100" src="../images/pic.png" alt="选择图片"></p></a></li>
<% } else { %>
                        <li id="addsrlisubpic"><a title="双击删除图片" ondblclick="removerpic('addsrlisubpic','subpic')" href="#body"><p><img id="addsrsubpic" width="100" height="100" src="<%= Server.HtmlEncode(AdminUrl() + modelSubjectList.subpic) %>"></p></a></li>
<% } %>
                    </ul>
                    <input type="hidden" name="subpic" id="subpic" value="<%= Server.HtmlEncode(modelSubjectList.subpic) %>" />
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">关键词</td>
                <td class="trtitle02"><input type="text" name="keywords" id="keywords" size="60" maxlength="240" value="<%= Server.HtmlEncode(modelSubjectList.keywords) %>" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">描述</td>
                <td class="trtitle02"><textarea name="description" id="description" style="width:99%;height:60px;" class="infoInput"><%= Server.HtmlEncode(modelSubjectList.description) %></textarea></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">专题介绍</td>
                <td class="trtitle02"><textarea name="content" id="content" style="width:99%;height:120px;" class="infoInput"><%= Server.HtmlEncode(RALDENO.Common.StringHelper.HTMLToText(modelSubjectList.content)) %></textarea></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">浏览权限</td>
                <td class="trtitle02"><asp:Literal ID="Literal1" runat="server"></asp:Literal></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">显示方式</td>
                <td class="trtitle02"><select size="1" name="styleid" id="styleid"><option value="1">专题首页</option><option value="2" <%= modelSubjectList.styleid == 2 ? "selected=\"selected\"" : "" %>>文档列表</option></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">首页模板</td>
                <td class="trtitle02"><input type="text" name="indextemplates" id="indextemplates" size="30" value="<%= Server.HtmlEncode(modelSubjectList.indextemplates) %>" class="infoInput" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=indextemplates&filedir=article&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">列表模板</td>
                <td class="trtitle02"><input type="text" name="template" id="template" size="30" value="<%= Server.HtmlEncode(modelSubjectList.template) %>" class="infoInput" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=template&filedir=article&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a> 每页 <input type="text" name="pagemax" id="pagemax" size="5" value="<%= modelSubjectList.pagemax %>" class="infoInput" /> 条</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">生成静态</td>
                <td class="trtitle02"><input type="radio" name="ishtml" value="1" <%= modelSubjectList.ishtml == 1 ? "checked=\"checked\"" : "" %> /> 是 <input type="radio" name="ishtml" value="0" <%= modelSubjectList.ishtml != 1 ? "checked=\"checked\"" : "" %> /> 否
                    　文件名样式 <select size="1" name="filenamestyle" id="filenamestyle"><asp:Literal ID="Literal2" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">手机版</td>
                <td class="trtitle02"><input type="radio" name="iswap" value="1" <%= modelSubjectList.iswap == 1 ? "checked=\"checked\"" : "" %> /> 支持 <input type="radio" name="iswap" value="0" <%= modelSubjectList.iswap != 1 ? "checked=\"checked\"" : "" %> /> 不支持
                    　手机模板 <input type="text" name="waptempalte" id="waptempalte" size="20" value="<%= Server.HtmlEncode(modelSubjectList.waptempalte) %>" class="infoInput" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=waptempalte&filedir=article&skindir=wap&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="保存" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
