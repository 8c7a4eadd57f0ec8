<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SkinListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Skin.SkinListDP" %>
