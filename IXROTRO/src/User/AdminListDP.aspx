<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminListDP.cs" Inherits="IXROTRO.AdminSoft.User.AdminListDP" %>
