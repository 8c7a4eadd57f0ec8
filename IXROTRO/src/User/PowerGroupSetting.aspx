<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PowerGroupSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.User.PowerGroupSetting" %>
