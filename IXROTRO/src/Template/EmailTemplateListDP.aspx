<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EmailTemplateListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Template.EmailTemplateListDP" %>
