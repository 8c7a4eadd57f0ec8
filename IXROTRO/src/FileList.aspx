<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileList.aspx.cs" Inherits="IXROTRO.AdminSoft.FileList" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>服务器文件</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <div class="listfilter">
        当前目录：/<%= Server.HtmlEncode(FilePath() + dirlist) %>
<% if (updirtype == 1) { %>
        <a href="<%= Server.HtmlEncode(uploadurl) %>" hidefocus="true">返回上级目录</a>
<% } %>
    </div>
    <div id="listitle">
        <table border="0" width="100%">
            <tr>
                <td width="5%"></td>
                <td width="65%">名称</td>
                <td width="10%">大小</td>
                <td width="20%">修改时间</td>
            </tr>
        </table>
    </div>
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div style="height:<%= fheight > 100 ? fheight - 60 : 340 %>px;overflow:auto;">
            <asp:Literal ID="Literal1" runat="server"></asp:Literal>
        </div>
    </form>
</body>
</html>
