<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SkinSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Skin.SkinSetting" %>
