<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbumFileListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.File.AlbumFileListDP" %>
