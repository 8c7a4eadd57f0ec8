<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LngPackListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LngPackListDP" %>
