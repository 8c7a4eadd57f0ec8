<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileUpSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.FileUpSetting" %>
