<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SeoSetting.cs" Inherits="IXROTRO.AdminSoft.Create.SeoSetting" %>
