<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEOLinkTypeListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SEOLinkTypeListDP" %>
