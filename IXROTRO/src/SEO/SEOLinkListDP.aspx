<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkListDP" %>
