<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMemberAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.User.UserMemberAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加会员</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        var article_js_input_err = '填写不正确，请检查';
        // the checks of the fixed fields, then those of the member fields (Literal1)
        function checkmember() {
            var get = {};
            $('#memberadd :input[name]').each(function () { get[this.name] = ''; });
            $.each($('#memberadd').serializeArray(), function (i, f) { get[f.name] = f.value; });
            if ($.trim(get['username']) == '') { document.memberadd.username.focus(); alert('请填写用户名'); return false; }
            if (get['password'] == '') { document.memberadd.password.focus(); alert('请填写密码'); return false; }
            if (get['password'] != get['password2']) { document.memberadd.password2.focus(); alert('两次输入的密码不一致'); return false; }
            if (get['email'].match(/^[\w.+-]+@[\w-]+(\.[\w-]+)+$/ig) == null) { document.memberadd.email.focus(); alert('邮箱' + article_js_input_err); return false; }
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
            return true;
        }
        function savemember() {
            if (!checkmember()) { return; }
            checkfree('UserMemberSetting.aspx?action=checkmemberuser&username=' + encodeURIComponent(document.memberadd.username.value), '该用户名已存在，请换一个', function () {
                submiturl('UserMemberSetting.aspx?action=memberadd', 'Load.aspx?', '添加成功', '添加失败', false, '', 'memberadd', '', '');
            });
        }
        $(function () { cityselect(['cityone', 'citytwo', 'citythree', 'district']); });
    </script>
</head>
<body class="tabbody">
    <form name="memberadd" id="memberadd" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">用户名：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="username" id="username" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password" id="password" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">确认密码：</td>
                <td class="trtitle02"><input type="password" class="infoInput" name="password2" id="password2" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">邮箱：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="email" id="email" size="40" maxlength="100" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">会员等级：</td>
                <td class="trtitle02"><select name="mcid" id="mcid">
<asp:Literal ID="Literal2" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">密码问题：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="question" id="question" size="40" maxlength="100" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">问题答案：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="answer" id="answer" size="40" maxlength="100" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">昵称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="alias" id="alias" size="30" maxlength="50" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">性别：</td>
                <td class="trtitle02"><input type="radio" name="sex" value="1" checked="checked" /> 男&nbsp; <input type="radio" name="sex" value="0" /> 女</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">生日：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="birthday" id="birthday" size="20" readonly="readonly" /><a class="datetime" onclick="WdatePicker({el:'birthday',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})" href="#body">选择日期</a></td>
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
                <td class="trtitle02"><input type="text" class="infoInput" name="address" id="address" size="60" maxlength="200" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">邮编：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="zipcode" id="zipcode" size="10" maxlength="20" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">电话：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="tel" id="tel" size="20" maxlength="50" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">手机：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="mobile" id="mobile" size="20" maxlength="50" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">QQ：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="qq" id="qq" size="15" maxlength="10" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">MSN：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="msn" id="msn" size="30" maxlength="100" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">积分：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="integral" id="integral" size="10" maxlength="10" value="0" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">登录次数：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="visitcount" id="visitcount" size="10" maxlength="10" value="0" /></td>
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
