<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleSearch.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleSearch" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>文档搜索</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="digbody">
    <form name="searchform" id="searchform" onsubmit="return searchsubmit();">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">标题关键字</td>
                <td class="trtitle02"><input type="text" name="serchekey" id="serchekey" size="40" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">模型</td>
                <td class="trtitle02"><select size="1" name="mid" id="mid" onchange="modelchange(this.value)"><option value="0">全部模型</option><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">栏目</td>
                <td class="trtitle02"><select size="1" name="tid" id="tid"><option value="0">全部栏目</option><asp:Literal ID="Literal2" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">专题</td>
                <td class="trtitle02"><select size="1" name="sid" id="sid"><option value="0">全部专题</option><asp:Literal ID="Literal3" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">推荐位</td>
                <td class="trtitle02" id="dlidlist"><input type="radio" name="dlid" value="0" checked="checked" /> 全部&nbsp;<asp:Literal ID="Literal4" runat="server"></asp:Literal></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">状态</td>
                <td class="trtitle02">
                    <select name="isclass"><option value="">审核：全部</option><option value="1">已审核</option><option value="2">未审核</option></select>
                    <select name="isorder"><option value="">置顶：全部</option><option value="1">置顶</option><option value="2">未置顶</option></select>
                    <select name="islink"><option value="">外链：全部</option><option value="1">外链</option><option value="2">非外链</option></select>
                    <select name="ishtml"><option value="">生成：全部</option><option value="1">生成</option><option value="2">不生成</option></select>
                    <select name="ismess"><option value="">评论：全部</option><option value="1">开启</option><option value="2">关闭</option></select>
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="搜索" /> <input type="button" class="botton" value="取消" onclick="parent.closedig();" /></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        // 换模型：栏目、专题、推荐位随之更新
        function modelchange(mid) {
            $.get('ArticleSetting.aspx?action=sctypelist&mid=' + mid + '&optiontitle=' + encodeURIComponent('全部栏目') + '&freshid=' + Math.random(), function (html) { $('#tid').html(html); });
            $.get('ArticleSetting.aspx?action=scsublist&mid=' + mid + '&optiontitle=' + encodeURIComponent('全部专题') + '&freshid=' + Math.random(), function (html) { $('#sid').html(html); });
            $.get('ArticleSetting.aspx?action=doclabellist&mid=' + mid + '&freshid=' + Math.random(), function (html) { $('#dlidlist').html(html); });
        }
        // 搜索：把条件写进打开本窗口的列表的地址，从第一页重新载入
        function searchsubmit() {
            var w = parent.frames['<%= HttpUtility.JavaScriptStringEncode(IframeName) %>'];
            if (!w || !w.adminlist) {
                parent.closedig();
                return false;
            }
            var url = w.adminlist.url;
            $.each($('#searchform').serializeArray(), function (i, f) {
                url = setparam(url, f.name, f.value == '0' ? '' : f.value);
            });
            w.adminlist.url = url;
            w.adminlist.page = 0;
            w.reloadlist();
            parent.closedig();
            return false;
        }
    </script>
</body>
</html>
