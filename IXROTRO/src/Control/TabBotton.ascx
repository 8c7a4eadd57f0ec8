<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TabBotton.cs" Inherits="IXROTRO.AdminSoft.Control.TabBotton" %>
<div class="modelleft" id="modelleftcontent">
    <div class="srcolcontent" id="srcolcontent">
        <ul class="functree">
<% if (Literal1.Text.Length > 0) { %>
            <li><span>一级菜单</span><ul><asp:Literal ID="Literal1" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal2.Text.Length > 0) { %>
            <li><span>内容模型</span><ul><asp:Literal ID="Literal2" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal3.Text.Length > 0) { %>
            <li><span>内容模型</span><ul><asp:Literal ID="Literal3" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal4.Text.Length > 0) { %>
            <li><span>栏目</span><ul><asp:Literal ID="Literal4" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal5.Text.Length > 0) { %>
            <li><span>内容模型</span><ul><asp:Literal ID="Literal5" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal6.Text.Length > 0) { %>
            <li><span>栏目</span><ul><asp:Literal ID="Literal6" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal7.Text.Length > 0) { %>
            <li><span>广告位</span><ul><asp:Literal ID="Literal7" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal8.Text.Length > 0) { %>
            <li><span>分类</span><ul><asp:Literal ID="Literal8" runat="server"></asp:Literal></ul></li>
<% } %>
<% if (Literal9.Text.Length > 0) { %>
            <li><span>会员等级</span><ul><asp:Literal ID="Literal9" runat="server"></asp:Literal></ul></li>
<% } %>
        </ul>
    </div>
</div>
