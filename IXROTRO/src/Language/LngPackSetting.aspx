<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LngPackSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.Language.LngPackSetting" %>
