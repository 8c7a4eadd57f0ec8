<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Model.ModelAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加模型</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="modeladd" id="modeladd" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">模型名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="modelname" id="modelname" size="40" maxlength="200" value="" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">每页数量：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="pagemax" id="pagemax" size="5" value="20" /></td>
            </tr>
            <tr>
                <td class="trtitle01">分页样式：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="pagesylte" id="pagesylte" size="5" value="1" /></td>
            </tr>
            <tr>
                <td class="trtitle01">模型功能：</td>
                <td class="trtitle02">
                    <label><input type="checkbox" name="isbase" value="1" /> 单页模型</label>
                    <label><input type="checkbox" name="istsn" value="1" /> 自动编号</label>
                    <label><input type="checkbox" name="isalbum" value="1" /> 相册</label>
                    <label><input type="checkbox" name="isextid" value="1" /> 扩展栏目</label>
                    <label><input type="checkbox" name="issid" value="1" /> 专题</label>
                    <label><input type="checkbox" name="isfgid" value="1" /> 自定义表单</label>
                    <label><input type="checkbox" name="islinkdid" value="1" /> 关联文档</label>
                    <label><input type="checkbox" name="isorder" value="1" /> 在线询价</label>
                    <label><input type="checkbox" name="ismessage" value="1" /> 评论</label>
                    <label><input type="checkbox" name="ispurview" value="1" /> 浏览权限</label>
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('ModelSetting.aspx?Action=add','Load.aspx?','操作成功','操作失败',false,'','modeladd','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
