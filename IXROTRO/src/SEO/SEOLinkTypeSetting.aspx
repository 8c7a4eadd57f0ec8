<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkTypeSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkTypeSetting" %>
