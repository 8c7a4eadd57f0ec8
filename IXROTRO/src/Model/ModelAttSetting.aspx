<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelAttSetting.cs" Inherits="IXROTRO.AdminSoft.Model.ModelAttSetting" %>
