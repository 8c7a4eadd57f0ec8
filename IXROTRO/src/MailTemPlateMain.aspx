<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MailTemPlateMain.aspx.cs" Inherits="IXROTRO.AdminSoft.MailTemPlateMain" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择邮件模板</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <form name="selectform" id="selectform" onsubmit="return false;">
        <div class="menubotton">
            <input type="button" class="botton" value="确定" onclick="pickerok('<%= Server.HtmlEncode(HttpUtility.JavaScriptStringEncode(IframeName)) %>','<%= Server.HtmlEncode(HttpUtility.JavaScriptStringEncode(Inputtext)) %>','selectform','selectinfoid',',');" />
        </div>
        <table id="listitle" border="0" style="border-collapse:collapse" width="100%">
            <tr>
                <td width="5%"></td>
                <td width="75%">模板名称（调用代码）</td>
                <td width="20%">添加时间</td>
            </tr>
        </table>
        <div id="listcontent" style="height:<%= DigHeight > 90 ? DigHeight - 70 : 300 %>px;overflow:auto;">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
        </div>
    </form>
</body>
</html>
