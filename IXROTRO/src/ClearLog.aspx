<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClearLog.aspx.cs" Inherits="IXROTRO.AdminSoft.ClearLog" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>清空日志</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" style="min-height:<%= DigHeight > 0 ? DigHeight - 20 : 120 %>px">
            <tr class="trstyle2">
                <td class="trtitle01">清空范围：</td>
                <td class="trtitle02">
                    <input type="radio" name="deltype" value="0" checked="checked" /> 只清空此用户的日志：<input type="text" class="infoInput" name="username" id="username" size="15" maxlength="50" value="<%= Server.HtmlEncode(Request.QueryString["username"] ?? "") %>" /><br />
                    <input type="radio" name="deltype" value="1" /> 清空全部日志
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="清空" onclick="javascript:submiturl('Setting.aspx?Action=clearlog','Load.aspx?','日志已清空','清空失败，没有可清空的日志',true,'确定要清空日志吗？清空后不能恢复。','form1','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
