<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertTypeListDP.cs" Inherits="IXROTRO.AdminSoft.Advert.AdvertTypeListDP" %>
