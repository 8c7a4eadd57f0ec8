<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SubjectListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.SubjectListDP" %>
