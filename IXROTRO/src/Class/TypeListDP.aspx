<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TypeListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Class.TypeListDP" %>
