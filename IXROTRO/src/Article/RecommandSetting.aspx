<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RecommandSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.RecommandSetting" %>
