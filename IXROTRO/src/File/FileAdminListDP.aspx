<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileAdminListDP.cs" Inherits="IXROTRO.AdminSoft.File.FileAdminListDP" %>
