<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberClassListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberClassListDP" %>
