<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EnquiryEdit.cs" Inherits="IXROTRO.AdminSoft.Enquiry.EnquiryEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改询价单</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        // Region selects: each one lists the children (../City.aspx) of the one before it.
        var citynext = { cityone: 'citytwo', citytwo: 'citythree', citythree: 'district' };
        function cityload(id, parentid, verid) {
            $.get('../City.aspx', { parentid: parentid, verid: verid, freshid: Math.random() }, function (html) {
                $('#' + id).html('<option value="0">请选择</option>' + html);
            });
        }
        function citychange(sel) {
            var id = citynext[sel.id];
            while (id) {
                $('#' + id).html('<option value="0">请选择</option>');
                id = citynext[id];
            }
            if (citynext[sel.id] && sel.value > 0) {
                cityload(citynext[sel.id], sel.value, 0);
            }
        }
        $(function () {
            var v = [0, <%= modelenquiry.country ?? 0 %>, <%= modelenquiry.province ?? 0 %>, <%= modelenquiry.city ?? 0 %>, <%= modelenquiry.district ?? 0 %>];
            var ids = ['cityone', 'citytwo', 'citythree', 'district'];
            for (var i = 0; i < ids.length; i++) {
                if (i == 0 || v[i] > 0) {
                    cityload(ids[i], v[i], v[i + 1]);
                }
            }
        });
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="eid" value="<%= modelenquiry.eid %>" />
        <input type="hidden" name="userid" value="<%= modelenquiry.userid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">询价单号：</td><td class="trtitle02"><input type="text" name="enquirysn" size="30" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.enquirysn) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">联系人：</td><td class="trtitle02"><input type="text" name="linkman" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.linkman) %>" /> <input type="radio" name="sex" value="1"<%= modelenquiry.sex == 1 ? " checked" : "" %> /> 先生 <input type="radio" name="sex" value="2"<%= modelenquiry.sex == 2 ? " checked" : "" %> /> 女士</td></tr>
            <tr class="trstyle2"><td class="trtitle01">电话：</td><td class="trtitle02"><input type="text" name="tel" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.tel) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">传真：</td><td class="trtitle02"><input type="text" name="fax" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.fax) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">手机：</td><td class="trtitle02"><input type="text" name="mobile" size="20" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.mobile) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">电子邮箱：</td><td class="trtitle02"><input type="text" name="email" size="40" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.email) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">所在地区：</td><td class="trtitle02"><select onchange="citychange(this);" name="cityone" id="cityone"><option value="<%= modelenquiry.country ?? 0 %>" selected><%= Server.HtmlEncode(new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.country ?? 0)) %></option></select> <select onchange="citychange(this);" name="citytwo" id="citytwo"><option value="<%= modelenquiry.province ?? 0 %>" selected><%= Server.HtmlEncode(new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.province ?? 0)) %></option></select> <select onchange="citychange(this);" name="citythree" id="citythree"><option value="<%= modelenquiry.city ?? 0 %>" selected><%= Server.HtmlEncode(new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.city ?? 0)) %></option></select> <select name="district" id="district"><option value="<%= modelenquiry.district ?? 0 %>" selected><%= Server.HtmlEncode(new GALVATRA.Web.GALVATRACity().GetCityName(modelenquiry.district ?? 0)) %></option></select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">地址：</td><td class="trtitle02"><input type="text" name="address" size="60" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.address) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮编：</td><td class="trtitle02"><input type="text" name="zipcode" size="10" class="infoInput" value="<%= Server.HtmlEncode(modelenquiry.zipcode) %>" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">询价内容：</td><td class="trtitle02"><textarea name="content" rows="5" cols="60"><%= Server.HtmlEncode(modelenquiry.content) %></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">处理结果：</td><td class="trtitle02"><textarea name="editresult" rows="5" cols="60"><%= Server.HtmlEncode(modelenquiry.editresult) %></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="submiturl('EnquirySetting.aspx?action=save','Load.aspx?','操作成功','操作失败',false,'','form1','','');" /></td></tr>
        </table>
    </form>
    <div class="listitle"><asp:Literal ID="Literal2" runat="server"></asp:Literal></div>
    <asp:Literal ID="Literal1" runat="server"></asp:Literal>
</body>
</html>
