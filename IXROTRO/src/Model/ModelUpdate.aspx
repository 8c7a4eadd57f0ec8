<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ModelUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.Model.ModelUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改模型</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="modelupdate" id="modelupdate" onsubmit="return false;">
        <input type="hidden" name="Id" value="<%= modelModel.mid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">模型名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="modelname" id="modelname" size="40" maxlength="200" value="<%= Server.HtmlEncode(modelModel.modelname) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">每页数量：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="pagemax" id="pagemax" size="5" value="<%= modelModel.pagemax %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">分页样式：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="pagesylte" id="pagesylte" size="5" value="<%= modelModel.pagesylte %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">模型功能：</td>
                <td class="trtitle02">
                    <label><input type="checkbox" name="isbase" value="1"<%= modelModel.isbase == 1 ? " checked=\"checked\"" : "" %> /> 单页模型</label>
                    <label><input type="checkbox" name="istsn" value="1"<%= modelModel.istsn == 1 ? " checked=\"checked\"" : "" %> /> 自动编号</label>
                    <label><input type="checkbox" name="isalbum" value="1"<%= modelModel.isalbum == 1 ? " checked=\"checked\"" : "" %> /> 相册</label>
                    <label><input type="checkbox" name="isextid" value="1"<%= modelModel.isextid == 1 ? " checked=\"checked\"" : "" %> /> 扩展栏目</label>
                    <label><input type="checkbox" name="issid" value="1"<%= modelModel.issid == 1 ? " checked=\"checked\"" : "" %> /> 专题</label>
                    <label><input type="checkbox" name="isfgid" value="1"<%= modelModel.isfgid == 1 ? " checked=\"checked\"" : "" %> /> 自定义表单</label>
                    <label><input type="checkbox" name="islinkdid" value="1"<%= modelModel.islinkdid == 1 ? " checked=\"checked\"" : "" %> /> 关联文档</label>
                    <label><input type="checkbox" name="isorder" value="1"<%= modelModel.isorder == 1 ? " checked=\"checked\"" : "" %> /> 在线询价</label>
                    <label><input type="checkbox" name="ismessage" value="1"<%= modelModel.ismessage == 1 ? " checked=\"checked\"" : "" %> /> 评论</label>
                    <label><input type="checkbox" name="ispurview" value="1"<%= modelModel.ispurview == 1 ? " checked=\"checked\"" : "" %> /> 浏览权限</label>
                </td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('ModelSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','modelupdate','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
