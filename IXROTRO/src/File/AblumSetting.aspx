<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AblumSetting.cs" Inherits="IXROTRO.AdminSoft.File.AblumSetting" %>
