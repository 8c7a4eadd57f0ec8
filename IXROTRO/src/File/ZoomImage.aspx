<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ZoomImage.cs" Inherits="IXROTRO.AdminSoft.File.ZoomImage" %>
