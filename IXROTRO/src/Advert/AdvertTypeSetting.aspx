<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertTypeSetting.cs" Inherits="IXROTRO.AdminSoft.Advert.AdvertTypeSetting" %>
