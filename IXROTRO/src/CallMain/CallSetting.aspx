<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CallSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.CallMain.CallSetting" %>
