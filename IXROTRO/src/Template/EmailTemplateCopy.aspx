<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EmailTemplateCopy.aspx.cs" Inherits="IXROTRO.AdminSoft.Template.EmailTemplateCopy" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>复制邮件模板</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="mailtemplateform" id="mailtemplateform" onsubmit="return false;">
        <input type="hidden" name="styleclass" value="<%= modelTemplates.styleclass %>" />
        <input type="hidden" name="lng" id="lng" value="<%= Server.HtmlEncode(modelTemplates.lng) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">模板名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="templatename" id="templatename" size="40" maxlength="200" value="<%= Server.HtmlEncode(modelTemplates.templatename) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">调用代码：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="templatecode" id="templatecode" size="30" maxlength="100" /><span class="cautiontitle2">*</span>
                    <span class="trtitle03">复制自 <%= Server.HtmlEncode(modelTemplates.templatecode) %>，新模板须换一个调用代码</span></td>
            </tr>
            <tr>
                <td class="trtitle01">模板分类：</td>
                <td class="trtitle02"><select name="setypeclass" id="setypeclass" onchange="$('#variablelist').load('EmailTemplateSetting.aspx?Action=typeclasslist&typeclass='+encodeURIComponent(this.value)+'&freshid='+Math.random());">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">邮件标题：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="title" id="title" size="60" maxlength="200" value="<%= Server.HtmlEncode(modelTemplates.title) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">可用变量：</td>
                <td class="trtitle02"><div id="variablelist"><ul class="ulbottonlist"><asp:Literal ID="Literal2" runat="server"></asp:Literal></ul></div>
                    <span class="trtitle03">点击变量插入到内容中</span></td>
            </tr>
            <tr>
                <td class="trtitle01">邮件内容：</td>
                <td class="trtitle02"><textarea class="infoInput" name="content" id="content" cols="90" rows="16"><%= Server.HtmlEncode(modelTemplates.templatecontent) %></textarea></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:checkfree('EmailTemplateSetting.aspx?Action=checkcode&lng='+encodeURIComponent($('#lng').val())+'&templatecode='+encodeURIComponent($('#templatecode').val())+'&typeclass='+encodeURIComponent($('#setypeclass').val()),'该调用代码已被使用，请换一个',function(){submiturl('EmailTemplateSetting.aspx?Action=copy','Load.aspx?','操作成功','操作失败',false,'','mailtemplateform','','');});" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
