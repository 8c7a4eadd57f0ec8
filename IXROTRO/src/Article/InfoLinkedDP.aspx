<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InfoLinkedDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.InfoLinkedDP" %>
