<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BbsSearch.aspx.cs" Inherits="IXROTRO.AdminSoft.Bbs.BbsSearch" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>搜索留言</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        // Filters the list in the tab that opened the dialog by board and title keyword.
        function bbssearch() {
            var w = parent.frames['<%= HttpUtility.JavaScriptStringEncode(IframeName) %>'];
            if (w && w.adminlist) {
                w.adminlist.url = w.setparam(w.adminlist.url, 'btid', $('#btid').val());
                w.listfilter('serchekey', $('#serchekey').val());
            }
            parent.closedig();
        }
    </script>
</head>
<body class="digbody">
    <form name="searchform" id="searchform" onsubmit="bbssearch();return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">留言板：</td><td class="trtitle02"><select name="btid" id="btid"><option value="0">全部留言板</option><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">标题关键词：</td><td class="trtitle02"><input type="text" name="serchekey" id="serchekey" size="30" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="submit" class="botton" value="搜索" /></td></tr>
        </table>
    </form>
</body>
</html>
