<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SubjectSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.SubjectSetting" %>
