<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TabLabel.cs" Inherits="IXROTRO.AdminSoft.Control.TabLabel" %>
<div class="tablabel"><a href="#body" onclick="reloadlist(); return false;" hidefocus="true">刷新列表</a></div>
