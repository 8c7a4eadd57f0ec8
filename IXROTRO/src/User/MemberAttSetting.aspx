<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberAttSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberAttSetting" %>
