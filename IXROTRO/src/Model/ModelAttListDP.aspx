<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelAttListDP.cs" Inherits="IXROTRO.AdminSoft.Model.ModelAttListDP" %>
