<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CreatHtml.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.CreatHtml" %>
