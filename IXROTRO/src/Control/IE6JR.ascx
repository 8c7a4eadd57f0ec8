<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="IE6JR.ascx.cs" Inherits="IXROTRO.AdminSoft.Control.IE6JR" %>
<%= "<!--[if lte IE 6]>" %><div class="ie6jr">您的浏览器版本过低，为了正常使用后台，请升级到新版浏览器。</div><%= "<![endif]-->" %>
