<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TemplateListDP.cs" Inherits="IXROTRO.AdminSoft.Template.TemplateListDP" %>
