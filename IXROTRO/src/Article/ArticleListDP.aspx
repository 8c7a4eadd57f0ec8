<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleListDP" %>
