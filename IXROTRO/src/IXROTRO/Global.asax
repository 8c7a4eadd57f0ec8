<%@ Application CodeBehind="Global.asax.cs" Inherits="IXROTRO.Global" Language="C#" %>
