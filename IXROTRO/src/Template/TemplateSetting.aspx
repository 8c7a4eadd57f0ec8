<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TemplateSetting.cs" Inherits="IXROTRO.AdminSoft.Template.TemplateSetting" %>
