<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Model.ModelListDP" %>
