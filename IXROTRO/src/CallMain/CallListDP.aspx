<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CallListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.CallMain.CallListDP" %>
