<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="IXROTRO.AdminSoft.Home" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>后台首页</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="tabbody">
    <div class="home">
        <div class="sdmenu">
            <span class="title">管理员信息</span>
            <div class="content">
                <table class="hometable" border="0" cellpadding="0" cellspacing="0">
                    <tr class="trstyle2"><td class="trtitle01">用户名：</td><td class="trtitle02" id="homeusername"><%= Server.HtmlEncode(modelAdmin.username) %></td></tr>
                    <tr class="trstyle2"><td class="trtitle01">姓名：</td><td class="trtitle02"><%= Server.HtmlEncode(modelAdmin.name) %></td></tr>
                    <tr class="trstyle2"><td class="trtitle01">管理组：</td><td class="trtitle02" id="homepowername"><%= Server.HtmlEncode(modelPowerGroup.powername) %></td></tr>
                    <tr class="trstyle2"><td class="trtitle01">登录次数：</td><td class="trtitle02"><%= modelAdmin.hit %></td></tr>
                    <tr class="trstyle2"><td class="trtitle01">本次登录：</td><td class="trtitle02"><%= modelAdmin.intime %></td></tr>
                    <tr class="trstyle2"><td class="trtitle01">登录IP：</td><td class="trtitle02"><%= Server.HtmlEncode(modelAdmin.ipadd) %></td></tr>
                    <tr class="trstyle2"><td class="trtitle01">已开启语言：</td><td class="trtitle02" id="homelng"><asp:Literal ID="Literal1" runat="server"></asp:Literal></td></tr>
                </table>
            </div>
        </div>
        <div class="sdmenu">
            <span class="title">快捷菜单</span>
            <div class="content">
                <ul class="shortcut">
                    <asp:Literal ID="Literal2" runat="server"></asp:Literal>
                </ul>
            </div>
        </div>
    </div>
    <script type="text/javascript"><%= JsStrList %></script>
</body>
</html>
