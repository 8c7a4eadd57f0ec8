<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbumFileSetting.cs" Inherits="IXROTRO.AdminSoft.File.AlbumFileSetting" %>
