<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MemberClassAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.User.MemberClassAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加会员等级</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function saveclass() {
            var f = document.form1;
            if ($.trim(f.rankname.value) == '') { alert('请填写等级名称'); f.rankname.focus(); return; }
            if (!/^\d+$/.test(f.integra.value)) { alert('所需积分请填写整数'); f.integra.focus(); return; }
            submiturl('MemberClassSetting.aspx?Action=add', 'Load.aspx?', '添加成功', '添加失败', false, '', 'form1', '', '');
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">等级名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="rankname" id="rankname" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">所需积分：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="integra" id="integra" size="10" maxlength="10" value="0" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">积分兑换：</td>
                <td class="trtitle02"><input type="radio" name="isinter" value="1" /> 可兑换&nbsp; <input type="radio" name="isinter" value="0" checked="checked" /> 不可兑换</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:saveclass();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
