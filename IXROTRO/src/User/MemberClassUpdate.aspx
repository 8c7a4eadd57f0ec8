<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberClassUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberClassUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改会员等级</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function saveclass() {
            var f = document.form1;
            if ($.trim(f.rankname.value) == '') { alert('请填写等级名称'); f.rankname.focus(); return; }
            if (!/^\d+$/.test(f.integra.value)) { alert('所需积分请填写整数'); f.integra.focus(); return; }
            submiturl('MemberClassSetting.aspx?Action=update', 'Load.aspx?', '修改成功', '修改失败', false, '', 'form1', '', '');
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="mcid" id="mcid" value="<%= modelMemberClass.mcid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">等级名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="rankname" id="rankname" size="30" maxlength="50" value="<%= Server.HtmlEncode(modelMemberClass.rankname) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">所需积分：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="integra" id="integra" size="10" maxlength="10" value="<%= modelMemberClass.integra %>" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">积分兑换：</td>
                <td class="trtitle02"><input type="radio" name="isinter" value="1"<%= modelMemberClass.isinter == 1 ? " checked=\"checked\"" : "" %> /> 可兑换&nbsp; <input type="radio" name="isinter" value="0"<%= modelMemberClass.isinter != 1 ? " checked=\"checked\"" : "" %> /> 不可兑换</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:saveclass();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
