<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.Advert.AdvertListDP" %>
