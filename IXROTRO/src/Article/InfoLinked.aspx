<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InfoLinked.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.InfoLinked" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择关联文档</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="digbody">
    <div class="listfilter">
        <select size="1" id="mid" onchange="listfilter('mid',this.value)"><option value="0">全部模型</option><asp:Literal ID="Literal1" runat="server"></asp:Literal></select>
        <select size="1" id="tid" onchange="listfilter('tid',this.value)"><option value="0">全部栏目</option><asp:Literal ID="Literal2" runat="server"></asp:Literal></select>
        <select size="1" id="sid" onchange="listfilter('sid',this.value)"><option value="0">全部专题</option><asp:Literal ID="Literal3" runat="server"></asp:Literal></select>
        <input type="text" id="serchekey" size="16" class="infoInput" />
        <input type="button" class="bottons03" value="搜索" onclick="listfilter('serchekey',$('#serchekey').val())" />
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div id="listcontent"></div>
    </form>
    <div id="listpager"></div>
    <div class="listbotton">
        <input type="button" class="botton" value="确定" onclick="linkselected()" />
        <input type="button" class="botton" value="取消" onclick="parent.closedig();" />
    </div>
    <script type="text/javascript">
        loadlist('InfoLinkedDP.aspx?lng=<%= Server.UrlEncode(lngs) %>&mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&tid=<%= RALDENO.Common.UrlOper.GetInt("tid", 0) %>&sid=0&serchekey=&limitkey=did&limitclass=desc', 10);
        // 确定：把勾选的文档加入打开本窗口的表单（<%= Server.HtmlEncode(inputtext) %> 与 <%= Server.HtmlEncode(getbyid) %>）
        function linkselected() {
            var ids = checkedvalues('selectform', 'articleselectinfoid');
            if (!ids.length) {
                alert('请先选择文档');
                return;
            }
            var w = parent.frames['<%= HttpUtility.JavaScriptStringEncode(IframeName) %>'];
            if (w && w.addlinklist) {
                w.addlinklist(ids, '<%= HttpUtility.JavaScriptStringEncode(inputtext) %>', '<%= HttpUtility.JavaScriptStringEncode(getbyid) %>');
            }
            parent.closedig();
        }
    </script>
</body>
</html>
