<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LanguageSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LanguageSetting" %>
