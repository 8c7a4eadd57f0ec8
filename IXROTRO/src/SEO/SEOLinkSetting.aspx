<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkSetting" %>
