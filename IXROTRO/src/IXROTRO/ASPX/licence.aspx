<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="licence.aspx.cs" Inherits="IXROTRO.ASPX.licence" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>软件授权</title>
</head>
<body>
<form id="form1" runat="server">
<div style="margin:40px auto;width:500px;border:1px solid #ccc;padding:20px;font-size:14px;">
<h3>软件授权</h3>
<asp:Panel ID="Panel2" runat="server">
<p>本站尚未授权，请填写授权信息后点击“获取授权”。</p>
<p>授权用户：<asp:TextBox ID="txtUserName" runat="server" Width="300px"></asp:TextBox></p>
<p>授权域名：<asp:TextBox ID="txtDomainName" runat="server" Width="300px"></asp:TextBox></p>
<p>机&nbsp;器&nbsp;码：<asp:TextBox ID="txtMachineCode" runat="server" Width="300px"></asp:TextBox></p>
<p><asp:Button ID="Button1" runat="server" Text="获取授权" OnClick="Button1_Click" /></p>
</asp:Panel>
</div>
</form>
</body>
</html>
