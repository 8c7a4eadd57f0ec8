<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleSetting" %>
