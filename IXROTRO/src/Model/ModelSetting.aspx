<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Model.ModelSetting" %>
