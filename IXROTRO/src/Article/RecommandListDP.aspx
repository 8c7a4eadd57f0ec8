<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RecommandListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.RecommandListDP" %>
