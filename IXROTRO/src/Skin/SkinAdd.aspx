<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SkinAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Skin.SkinAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加模板风格</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="skinadd" id="skinadd" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">风格名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="name" id="name" size="40" maxlength="100" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">目录代码：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="code" id="code" size="20" maxlength="50" /><span class="cautiontitle2">*</span>
                    <span class="trtitle03">模板目录 templates/ 下的文件夹名，只能使用字母和数字</span></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:checkfree('SkinSetting.aspx?Action=checkcode&code='+encodeURIComponent($('#code').val()),'该目录代码已被使用，请换一个',function(){submiturl('SkinSetting.aspx?Action=add','Load.aspx?','操作成功','操作失败',false,'','skinadd','','');});" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
