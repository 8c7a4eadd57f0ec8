<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PowerGrupAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.User.PowerGrupAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加管理组</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        function savegroup() {
            var f = document.form1;
            if ($.trim(f.powername.value) == '') { alert('请填写管理组名称'); f.powername.focus(); return; }
            submiturl('PowerGroupSetting.aspx?Action=add', 'Load.aspx?', '添加成功', '添加失败', false, '', 'form1', '', '');
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">管理组名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="powername" id="powername" size="30" maxlength="50" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">管理权限：</td>
                <td class="trtitle02">
                    <p><input type="checkbox" name="check_all" onclick="select_ok('form1','selectall','check_all');" /> 全选/取消</p>
                    <table border="0" cellspacing="0" cellpadding="0" width="100%">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                    </table>
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:savegroup();" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
