<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MenuBotton.ascx.cs" Inherits="IXROTRO.AdminSoft.Control.MenuBotton" %>
<div class="menubotton">
<% if (Literal1.Text.Length > 0) { %>
    <div class="menugroup"><span>按管理组查看：</span><ul><asp:Literal ID="Literal1" runat="server"></asp:Literal></ul></div>
<% } %>
<% if (Literal2.Text.Length > 0) { %>
    <div class="menugroup"><span>所选设为管理组：</span><ul><asp:Literal ID="Literal2" runat="server"></asp:Literal></ul></div>
<% } %>
<% if (Literal3.Text.Length > 0) { %>
    <div class="menugroup"><span>按类型查看：</span><ul><asp:Literal ID="Literal3" runat="server"></asp:Literal></ul></div>
<% } %>
<% if (Literal4.Text.Length > 0) { %>
    <div class="menugroup"><span>按推荐标签查看：</span><ul><asp:Literal ID="Literal4" runat="server"></asp:Literal></ul></div>
<% } %>
<% if (Literal5.Text.Length > 0) { %>
    <div class="menugroup"><span>按会员等级查看：</span><ul><asp:Literal ID="Literal5" runat="server"></asp:Literal></ul></div>
<% } %>
<% if (Literal6.Text.Length > 0) { %>
    <div class="menugroup"><span>所选设为会员等级：</span><ul><asp:Literal ID="Literal6" runat="server"></asp:Literal></ul></div>
<% } %>
</div>
