<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberClassSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberClassSetting" %>
