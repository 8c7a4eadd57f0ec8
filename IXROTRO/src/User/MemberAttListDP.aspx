<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberAttListDP.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberAttListDP" %>
