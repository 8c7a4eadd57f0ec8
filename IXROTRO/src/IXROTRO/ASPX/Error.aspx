<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="IXROTRO.ASPX.Error" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>页面出错</title>
</head>
<body>
<div style="margin:40px auto;width:500px;border:1px solid #ccc;padding:20px;font-size:14px;">
<h3>抱歉，页面出错了</h3>
<p>您访问的页面暂时无法显示，请稍后再试。</p>
<p><a href="/">返回首页</a></p>
</div>
</body>
</html>
