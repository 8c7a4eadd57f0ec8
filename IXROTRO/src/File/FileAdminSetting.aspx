<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileAdminSetting.cs" Inherits="IXROTRO.AdminSoft.File.FileAdminSetting" %>
