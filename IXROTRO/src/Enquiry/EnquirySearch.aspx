<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EnquirySearch.cs" Inherits="IXROTRO.AdminSoft.Enquiry.EnquirySearch" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>搜索询价单</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        // Filters the list in the tab that opened the dialog: state, then a field equal to the keyword.
        function enquirysearch() {
            var w = parent.frames['<%= HttpUtility.JavaScriptStringEncode(IframeName) %>'];
            if (w && w.adminlist) {
                w.adminlist.url = w.setparam(w.setparam(w.adminlist.url, 'isclass', $('#isclass').val()), 'keyname', $('#keyname').val());
                w.listfilter('serchekey', $('#serchekey').val());
            }
            parent.closedig();
        }
    </script>
</head>
<body class="digbody">
    <form name="searchform" id="searchform" onsubmit="enquirysearch();return false;" style="min-height:<%= DigHeight %>px;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">状态：</td><td class="trtitle02"><select name="isclass" id="isclass"><option value="0">全部</option><option value="1">未处理</option><option value="2">已处理</option><option value="3">无效</option></select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">搜索项：</td><td class="trtitle02"><select name="keyname" id="keyname"><option value="enquirysn">询价单号</option><option value="linkman">联系人</option><option value="tel">电话</option><option value="mobile">手机</option><option value="email">电子邮箱</option></select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">关键词：</td><td class="trtitle02"><input type="text" name="serchekey" id="serchekey" size="30" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="submit" class="botton" value="搜索" /></td></tr>
        </table>
    </form>
</body>
</html>
