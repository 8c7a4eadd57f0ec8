<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Bottom.ascx.cs" Inherits="IXROTRO.AdminSoft.Control.Bottom" %>
<div class="bottom">Copyright &copy; 网站管理平台 版权所有</div>
