<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleMessageSetting.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleMessageSetting" %>
