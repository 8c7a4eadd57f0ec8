<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TypeSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Class.TypeSetting" %>
