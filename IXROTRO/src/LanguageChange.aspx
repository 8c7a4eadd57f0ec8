<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GALVATRAAdminSoft.aspx.cs" Inherits="IXROTRO.AdminSoft.LanguageChange" %>
