<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuLinkListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Menu.MenuLinkListDP" %>
