<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMemberSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.User.UserMemberSetting" %>
