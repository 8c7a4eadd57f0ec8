<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMemberSearch.aspx.cs" Inherits="IXROTRO.AdminSoft.User.UserMemberSearch" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>搜索会员</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        // sets the chosen filters on the member list of the tab that opened the dialog
        function searchmember() {
            var w = parent.frames['<%= Server.HtmlEncode(IframeName) %>'];
            if (w && w.adminlist && w.adminlist.url) {
                var fields = { mcid: 'mcid', isclass: 'isclass', country: 'cityone', province: 'citytwo', city: 'citythree', district: 'district' };
                $.each(fields, function (name, id) {
                    w.adminlist.url = setparam(w.adminlist.url, name, $('#' + id).val() || '');
                });
                w.adminlist.page = 0;
                w.reloadlist();
            }
            parent.closedig();
        }
        $(function () { cityselect(['cityone', 'citytwo', 'citythree', 'district']); });
    </script>
</head>
<body class="digbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" style="min-height:<%= DigHeight > 0 ? DigHeight - 20 : 200 %>px">
            <tr class="trstyle2">
                <td class="trtitle01">会员等级：</td>
                <td class="trtitle02"><select name="mcid" id="mcid"><option value="">全部等级</option>
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">状态：</td>
                <td class="trtitle02"><select name="isclass" id="isclass"><option value="">全部</option><option value="1">正常</option><option value="2">锁定</option></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">所在地区：</td>
                <td class="trtitle02">
                    <select name="cityone" id="cityone"><option value="">国家</option></select>
                    <select name="citytwo" id="citytwo"><option value="">省份</option></select>
                    <select name="citythree" id="citythree"><option value="">城市</option></select>
                    <select name="district" id="district"><option value="">区县</option></select>
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="搜索" onclick="javascript:searchmember();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
