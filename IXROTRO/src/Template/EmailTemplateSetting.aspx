<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EmailTemplateSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Template.EmailTemplateSetting" %>
