<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.User.AdminSetting" %>
