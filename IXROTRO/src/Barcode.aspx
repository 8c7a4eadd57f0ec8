<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Barcode.aspx.cs" Inherits="IXROTRO.AdminSoft.Barcode" %>
