<%@ WebHandler Language="C#" CodeBehind="ybbwebrandomcode_web.ashx.cs" Class="IXROTRO.Common.ybbwebrandomcode_web" %>
