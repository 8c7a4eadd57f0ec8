<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Setting.aspx.cs" Inherits="IXROTRO.AdminSoft.Setting" %>
