<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleMessageListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleMessageListDP" %>
