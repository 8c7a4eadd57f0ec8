<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加文档</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript" src="../js/tinymce/tinymce.min.js"></script>
</head>
<body class="tabbody">
    <form name="docadd" id="docadd" method="post" action="ArticleSetting.aspx?action=add" onsubmit="return docsubmit();">
        <input type="hidden" name="mid" value="<%= mid %>" />
        <input type="hidden" name="lng" value="<%= GALVATRA.Web.GALVATRACommon.Lng %>" />
        <input type="hidden" name="aid" value="1" />
        <input type="hidden" name="tsn" value="<%= tsn %>" />
        <input type="hidden" name="filepage" value="1" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">模型</td>
                <td class="trtitle02"><%= Server.HtmlEncode(modelview == null ? "" : modelview.modelname) %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">所属栏目</td>
                <td class="trtitle02"><select size="1" name="tid" id="tid"><asp:Literal ID="Literal3" runat="server"></asp:Literal></select></td>
            </tr>
            <asp:Literal ID="Literal1" runat="server"></asp:Literal>
            <tr class="trstyle2">
                <td class="trtitle01">副栏目</td>
                <td class="trtitle02"><select size="4" name="extid[]" id="extid" multiple="multiple"><asp:Literal ID="Literal4" runat="server"></asp:Literal></select> <span class="trtitle03">按住 Ctrl 可多选</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">所属专题</td>
                <td class="trtitle02"><select size="1" name="sid" id="sid"><option value="0">不属于任何专题</option><asp:Literal ID="Literal5" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">推荐位</td>
                <td class="trtitle02"><asp:Literal ID="Literal2" runat="server"></asp:Literal><% if (doclabelcount == 0) { %><span class="trtitle03">本模型暂无推荐位</span><% } %></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">图集</td>
                <td class="trtitle02">
                    <input type="hidden" name="albumlist" id="albumlist" value="" />
                    <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择文件','iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=album&getbyid=albumpiclist&fileinputid=albumlist&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')">添加图片</a>
                    <span class="trtitle03">双击图片可移除</span>
                    <ul class="albumlist" id="albumpiclist"></ul>
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">关联文档</td>
                <td class="trtitle02">
                    <input type="hidden" name="linkdid" id="linkdid" value="" />
                    <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择关联文档','iframe:Article/InfoLinked.aspx?mid=<%= mid %>&inputtext=linkdid&checkfrom=linkdid&getbyid=linkdidlist&iframename='+self.frameElement.getAttribute('name'),'700px','450px','iframe')">选择文档</a>
                    <ul class="linklist" id="linkdidlist"></ul>
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">TAG标签</td>
                <td class="trtitle02"><input type="text" name="tags" id="tags" size="60" maxlength="250" class="infoInput" /> <span class="trtitle03">多个标签用英文逗号分隔</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">关键词</td>
                <td class="trtitle02"><input type="text" name="keywords" id="keywords" size="60" maxlength="250" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">描述</td>
                <td class="trtitle02"><textarea name="description" id="description" style="width:99%;height:60px;" class="infoInput"></textarea></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">发布时间</td>
                <td class="trtitle02"><input type="text" name="addtime" id="addtime" size="20" value="<%= DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") %>" class="infoInput" /><a class="datetime" onclick="WdatePicker({el:'addtime',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})" href="#body">选择时间</a></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">点击数</td>
                <td class="trtitle02"><input type="text" name="click" id="click" size="8" value="0" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">外部链接</td>
                <td class="trtitle02"><input type="radio" name="islink" value="0" checked="checked" /> 否 <input type="radio" name="islink" value="1" /> 是 <input type="text" name="link" id="link" size="50" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">生成静态</td>
                <td class="trtitle02"><input type="radio" name="ishtml" value="1" checked="checked" /> 是 <input type="radio" name="ishtml" value="0" /> 否 　静态文件名 <input type="text" name="filename" id="filename" size="20" class="infoInput" /> <span class="trtitle03">留空使用文档编号</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">模板</td>
                <td class="trtitle02"><input type="radio" name="istemplates" value="0" checked="checked" /> 使用栏目模板 <input type="radio" name="istemplates" value="1" /> 自定义 <input type="text" name="template" id="template" size="20" value="article_read" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">表单</td>
                <td class="trtitle02"><select size="1" name="fgid" id="fgid"><option value="0">不使用表单</option><asp:Literal ID="Literal6" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">评论</td>
                <td class="trtitle02"><input type="radio" name="ismessage" value="1" /> 开启 <input type="radio" name="ismessage" value="0" checked="checked" /> 关闭</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">审核</td>
                <td class="trtitle02"><input type="radio" name="isclass" value="1" checked="checked" /> 已审核 <input type="radio" name="isclass" value="0" /> 未审核</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">置顶</td>
                <td class="trtitle02"><input type="radio" name="isorder" value="1" /> 是 <input type="radio" name="isorder" value="0" checked="checked" /> 否</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">浏览权限</td>
                <td class="trtitle02"><asp:Literal ID="Literal7" runat="server"></asp:Literal></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="保存" /> <input type="reset" class="botton" value="重置" /></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        var article_js_input_err = '不能为空或格式不正确';
        // 提交：编辑器内容写回表单，按模型验证，再交给 ArticleSetting
        function docsubmit() {
            var formData = $('#docadd').serializeArray();
            var get = {};
            for (var i = 0; i < formData.length; i++) {
<%= formDatas %>
                get[formData[i].name] = formData[i].value;
            }
<%= validates %>
            postsetting('ArticleSetting.aspx?action=add', $.param(formData), 'Load.aspx?', '保存成功', '保存失败', 'docadd', '', '');
            return false;
        }
        $(function () {
            editorinit('#content');
<%= editsimpleshow %>
        });
    </script>
</body>
</html>
