<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbuMadminListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.File.AlbuMadminListDP" %>
