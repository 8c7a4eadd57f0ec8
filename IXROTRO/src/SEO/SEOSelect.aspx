<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOSelect.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOSelect" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择关键词</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="digbody">
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div class="menubotton">
            模型：<select name="selmid" id="selmid" onchange="$('#seltid').load('SeoSetting.aspx?Action=sctypelist&optiontitle='+encodeURIComponent('全部栏目')+'&mid='+this.value+'&freshid='+Math.random());adminlist.url=setparam(adminlist.url,'tid','0');listfilter('mid',this.value);"><option value="0">全部模型</option><asp:Literal ID="Literal1" runat="server"></asp:Literal></select>
            栏目：<select name="seltid" id="seltid" onchange="listfilter('tid',this.value);"><option value="0">全部栏目</option><asp:Literal ID="Literal2" runat="server"></asp:Literal></select>
            <input type="text" class="infoInput" name="serchekey" id="serchekey" size="16" />
            <input type="button" class="bottons03" value="搜索" onclick="listfilter('serchekey',$('#serchekey').val());" />
<% if (listfunction != "seolinktypelist") { %>
            <input type="button" class="botton" value="确定" onclick="pickerok('<%= Server.HtmlEncode(IframeName) %>','<%= Server.HtmlEncode(inputtext) %>','selectform','selectinfoid',',');" />
<% } %>
        </div>
        <div id="listcontent"></div>
        <div id="listpager"></div>
    </form>
    <script type="text/javascript">loadlist('SeoSetting.aspx?Action=<%= Server.UrlEncode(listfunction) %>&mid=<%= RALDENO.Common.UrlOper.GetInt("mid", 0) %>&tid=<%= RALDENO.Common.UrlOper.GetInt("tid", 0) %>&lng=<%= GALVATRA.Web.GALVATRACommon.Lng %>&isclass=1&listtype=<%= Server.UrlEncode(checkfrom) %>&serchekey=', 10);</script>
</body>
</html>
