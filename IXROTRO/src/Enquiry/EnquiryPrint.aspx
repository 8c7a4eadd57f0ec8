<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EnquiryPrint.cs" Inherits="IXROTRO.AdminSoft.Enquiry.EnquiryPrint" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>打印询价单</title>
    <style type="text/css">
        body { font-size: 12px; font-family: Arial, "Microsoft YaHei", sans-serif; }
        table.print { border-collapse: collapse; width: 100%; margin-bottom: 10px; }
        table.print td, table.print th { border: 1px solid #999; padding: 4px 6px; text-align: left; }
    </style>
</head>
<body onload="window.print();">
<% if (order == null) { %>
    <p>询价单不存在</p>
<% } else { %>
    <h2>询价单 <span id="enquirysn"><%= Server.HtmlEncode(order.enquirysn) %></span></h2>
    <table class="print">
        <tr><th>联系人</th><td><%= Server.HtmlEncode(order.linkman) %></td><th>电子邮箱</th><td><%= Server.HtmlEncode(order.email) %></td></tr>
        <tr><th>电话</th><td><%= Server.HtmlEncode(order.tel) %></td><th>手机</th><td><%= Server.HtmlEncode(order.mobile) %></td></tr>
        <tr><th>传真</th><td><%= Server.HtmlEncode(order.fax) %></td><th>邮编</th><td><%= Server.HtmlEncode(order.zipcode) %></td></tr>
        <tr><th>地址</th><td colspan="3"><%= Server.HtmlEncode(bllCity.GetCityName(order.country ?? 0) + " " + bllCity.GetCityName(order.province ?? 0) + " " + bllCity.GetCityName(order.city ?? 0) + " " + bllCity.GetCityName(order.district ?? 0) + " " + order.address) %></td></tr>
        <tr><th>询价内容</th><td colspan="3"><%= Server.HtmlEncode(order.content) %></td></tr>
        <tr><th>提交时间</th><td><%= order.addtime %></td><th>处理结果</th><td><%= Server.HtmlEncode(order.editresult) %></td></tr>
    </table>
    <table class="print">
        <tr><th>编号</th><th>产品编号</th><th>产品名称</th><th>数量</th></tr>
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
    </table>
<% } %>
</body>
</html>
