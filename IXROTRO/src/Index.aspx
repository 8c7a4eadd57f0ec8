<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="MasterPage.Master" CodeBehind="GALVATRAAdminSoft.aspx.cs" Inherits="IXROTRO.AdminSoft.Index" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="PageBody" runat="server">
    <asp:Literal ID="Literal1" runat="server"></asp:Literal>
    <div class="center" id="center">
        <asp:Literal ID="Literal2" runat="server"></asp:Literal>
    </div>
</asp:Content>
