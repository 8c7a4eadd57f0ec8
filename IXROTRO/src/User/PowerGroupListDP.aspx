<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PowerGroupListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.User.PowerGroupListDP" %>
