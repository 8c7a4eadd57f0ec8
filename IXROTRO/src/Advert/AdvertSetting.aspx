<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Advert.AdvertSetting" %>
