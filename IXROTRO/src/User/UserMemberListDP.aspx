<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMemberListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.User.UserMemberListDP" %>
