<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PicList.aspx.cs" Inherits="IXROTRO.AdminSoft.PicList" %>
