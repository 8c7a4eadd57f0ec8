<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MailDemo.cs" Inherits="IXROTRO.AdminSoft.EMail.MailDemo" %>
