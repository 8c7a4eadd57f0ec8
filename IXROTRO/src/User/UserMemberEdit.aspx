<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMemberEdit.aspx.cs" Inherits="IXROTRO.AdminSoft.User.UserMemberEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改会员</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        var article_js_input_err = '填写不正确，请检查';
        // the checks of the fixed fields, then those of the member fields (Literal1)
        function checkmember() {
            var get = {};
            $('#memberedit :input[name]').each(function () { get[this.name] = ''; });
            $.each($('#memberedit').serializeArray(), function (i, f) { get[f.name] = f.value; });
            if (get['password'] != get['password2']) { document.memberedit.password2.focus(); alert('两次输入的密码不一致'); return false; }
            if (get['email'].match(/^[\w.+-]+@[\w-]+(\.[\w-]+)+$/ig) == null) { document.memberedit.email.focus(); alert('邮箱' + article_js_input_err); return false; }
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
            return true;
        }
        function savemember() {
            if (!checkmember()) { return; }
            submiturl('UserMemberSetting.aspx?action=memberedit', 'Load.aspx?', '修改成功', '修改失败', false, '', 'memberedit', '', '');
        }
        $(function () { cityselect(['cityone', 'citytwo', 'citythree', 'district'], [<%= modelMember.country ?? 0 %>, <%= modelMember.province ?? 0 %>, <%= modelMember.city ?? 0 %>, <%= modelMember.district ?? 0 %>]); });
    </script>
</head>
<body class="tabbody">
    <form name="memberedit" id="memberedit" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">用户名：</td>
                <td class="trtitle02"><input type="hidden" name="userid" id="userid" value="<%= modelMember.userid %>" /><b><%= Server.HtmlEncode(modelMember.username) %></b></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password" id="password" size="30" maxlength="50" /><span class="cautiontitle">不修改密码请留空</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">确认密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password2" id="password2" size="30" maxlength="50" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">邮箱：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="email" id="email" size="40" maxlength="100" value="<%= Server.HtmlEncode(modelMember.email) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">会员等级：</td>
                <td class="trtitle02"><select name="mcid" id="mcid">
<asp:Literal ID="Literal2" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">密码问题：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="question" id="question" size="40" maxlength="100" value="<%= Server.HtmlEncode(modelMember.question) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">问题答案：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="answer" id="answer" size="40" maxlength="100" value="<%= Server.HtmlEncode(modelMember.answer) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">昵称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="alias" id="alias" size="30" maxlength="50" value="<%= Server.HtmlEncode(modelMember.alias) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">性别：</td>
                <td class="trtitle02"><input type="radio" name="sex" value="1"<%= modelMember.sex == 1 ? " checked=\"checked\"" : "" %> /> 男&nbsp; <input type="radio" name="sex" value="0"<%= modelMember.sex != 1 ? " checked=\"checked\"" : "" %> /> 女</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">生日：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="birthday" id="birthday" size="20" readonly="readonly" value="<%= modelMember.birthday.HasValue ? modelMember.birthday.Value.ToString("yyyy-MM-dd HH:mm:ss") : "" %>" /><a class="datetime" onclick="WdatePicker({el:'birthday',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})" href="#body">选择日期</a></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">所在地区：</td>
                <td class="trtitle02">
                    <select name="cityone" id="cityone"><option value="0">国家</option></select>
                    <select name="citytwo" id="citytwo"><option value="0">省份</option></select>
                    <select name="citythree" id="citythree"><option value="0">城市</option></select>
                    <select name="district" id="district"><option value="0">区县</option></select>
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">地址：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="address" id="address" size="60" maxlength="200" value="<%= Server.HtmlEncode(modelMember.address) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">邮编：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="zipcode" id="zipcode" size="10" maxlength="20" value="<%= Server.HtmlEncode(modelMember.zipcode) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">电话：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="tel" id="tel" size="20" maxlength="50" value="<%= Server.HtmlEncode(modelMember.tel) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">手机：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="mobile" id="mobile" size="20" maxlength="50" value="<%= Server.HtmlEncode(modelMember.mobile) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">QQ：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="qq" id="qq" size="15" maxlength="10" value="<%= modelMember.qq %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">MSN：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="msn" id="msn" size="30" maxlength="100" value="<%= Server.HtmlEncode(modelMember.msn) %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">积分：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="integral" id="integral" size="10" maxlength="10" value="<%= modelMember.integral %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">登录次数：</td>
                <td class="trtitle02"><%= modelMember.visitcount %>，注册时间：<%= modelMember.addtime %>，最后登录：<%= modelMember.lasttime %>（<%= Server.HtmlEncode(modelMember.lastip) %>）</td>
            </tr>
<asp:Literal ID="Literal3" runat="server"></asp:Literal>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:savemember();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
