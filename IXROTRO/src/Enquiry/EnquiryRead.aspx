<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EnquiryRead.cs" Inherits="IXROTRO.AdminSoft.Enquiry.EnquiryRead" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看询价单</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="modeform" id="modeform" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">询价单号：</td><td class="trtitle02"><span id="enquirysn"><%= Server.HtmlEncode(modelenquiry.enquirysn) %></span></td></tr>
            <tr class="trstyle2"><td class="trtitle01">提交人：</td><td class="trtitle02"><%= modelmember != null ? "会员 " + Server.HtmlEncode(modelmember.username) : "游客" %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">联系人：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.linkman) %>（<%= modelenquiry.sex == 1 ? "先生" : (modelenquiry.sex == 2 ? "女士" : "") %>）</td></tr>
            <tr class="trstyle2"><td class="trtitle01">电话：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.tel) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">传真：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.fax) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">手机：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.mobile) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">电子邮箱：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.email) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">所在地区：</td><td class="trtitle02"><%= Server.HtmlEncode(new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.country ?? 0) + " " + new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.province ?? 0) + " " + new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.city ?? 0) + " " + new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.district ?? 0)) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">地址：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.address) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮编：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.zipcode) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">询价内容：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.content) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">提交时间：</td><td class="trtitle02"><%= modelenquiry.addtime %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">处理时间：</td><td class="trtitle02"><%= modelenquiry.edittime %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">处理结果：</td><td class="trtitle02"><%= Server.HtmlEncode(modelenquiry.editresult) %></td></tr>
            <tr class="trstyle2"><td class="trtitle01">状态：</td><td class="trtitle02"><select name="value" id="value">
                <option value="0"<%= modelenquiry.isclass == 0 ? " selected" : "" %>>未处理</option>
                <option value="1"<%= modelenquiry.isclass == 1 ? " selected" : "" %>>已处理</option>
                <option value="2"<%= modelenquiry.isclass == 2 ? " selected" : "" %>>无效</option>
            </select>
            <input type="button" class="botton" value="设置状态" onclick="submiturl('EnquirySetting.aspx?action=enquirymode&eid=<%= modelenquiry.eid %>','Load.aspx?','操作成功','操作失败',false,'','modeform','','');" />
            <input type="button" class="botton" value="打印" onclick="window.open('EnquiryPrint.aspx?eid=<%= modelenquiry.eid %>&freshid='+Math.random());" /></td></tr>
        </table>
    </form>
    <div class="listitle"><asp:Literal ID="Literal2" runat="server"></asp:Literal></div>
    <asp:Literal ID="Literal1" runat="server"></asp:Literal>
</body>
</html>
