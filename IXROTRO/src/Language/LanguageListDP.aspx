<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LanguageListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LanguageListDP" %>
