<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Top.cs" Inherits="IXROTRO.AdminSoft.Control.Top" %>
<div class="top">
    <div class="logo"><a href="Index.aspx" target="_top">网站管理平台</a></div>
    <div class="toplink">
        <ul class="toplng"><asp:Literal ID="Literal1" runat="server"></asp:Literal></ul>
        <a href="../" target="_blank">网站首页</a> |
        <a href="Index.aspx" target="_top">后台首页</a> |
        <a href="Logout.aspx" id="logoutlink" target="_top" onclick="if (window.locationout) { locationout(); return false; }">退出</a>
    </div>
    <ul class="topmenu" id="clickmenubotton">
<asp:Literal ID="Literal2" runat="server"></asp:Literal>
    </ul>
</div>
