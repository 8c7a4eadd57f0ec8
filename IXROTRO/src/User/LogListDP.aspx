<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.User.LogListDP" %>
