<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SeoSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.SEO.SeoSetting" %>
