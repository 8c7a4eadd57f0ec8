<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuLinkListSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Menu.MenuLinkListSetting" %>
