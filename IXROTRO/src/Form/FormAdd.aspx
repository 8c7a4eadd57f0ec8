<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormAdd.cs" Inherits="IXROTRO.AdminSoft.Form.FormAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加表单</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
    <script type="text/javascript">
        // Saves the form after FormSetting checks that its code is not taken in this language
        // (an unchanged code is not checked again).
        function formsave(url, lng, oldcode) {
            var code = $("#formcode").val();
            if (oldcode !== null && code === oldcode) {
                submiturl(url, "Load.aspx?", "操作成功", "操作失败", false, "", "form1", "", "");
                return;
            }
            $.post("FormSetting.aspx?action=checkformname", { formcode: code, lng: lng }, function (r) {
                if ($.trim(r) === "true") {
                    submiturl(url, "Load.aspx?", "操作成功", "操作失败", false, "", "form1", "", "");
                } else {
                    alert("表单代码已存在，请换一个");
                }
            }, "text");
        }
    </script>
</head>
<body class="tabbody">
    <form name="form1" id="form1" onsubmit="return false;">
        <input type="hidden" name="lng" value="<%= GALVATRA.Web.GALVATRACommon.Lng %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0" width="100%">
            <tr class="trstyle2"><td class="trtitle01">表单名称：</td><td class="trtitle02"><input type="text" name="formgroupname" id="formgroupname" size="50" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">表单代码：</td><td class="trtitle02"><input type="text" name="formcode" id="formcode" size="30" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">模板文件：</td><td class="trtitle02"><input type="text" name="template" id="template" size="40" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">表单说明：</td><td class="trtitle02"><textarea name="content" id="content" rows="4" cols="60"></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">提交成功提示：</td><td class="trtitle02"><textarea name="successtext" id="successtext" rows="4" cols="60"></textarea></td></tr>
            <tr class="trstyle2"><td class="trtitle01">提交权限：</td><td class="trtitle02"><asp:Literal ID="Literal1" runat="server"></asp:Literal></td></tr>
            <tr class="trstyle2"><td class="trtitle01">提交间隔：</td><td class="trtitle02"><select name="inputtime" id="inputtime"><asp:Literal ID="Literal2" runat="server"></asp:Literal></select></td></tr>
            <tr class="trstyle2"><td class="trtitle01">显示在菜单：</td><td class="trtitle02"><input type="radio" name="ismenu" value="1" /> 是 <input type="radio" name="ismenu" value="0" checked /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">需要验证码：</td><td class="trtitle02"><input type="radio" name="isseccode" value="1" /> 是 <input type="radio" name="isseccode" value="0" checked /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮件提醒：</td><td class="trtitle02"><input type="radio" name="ismail" value="1" /> 是 <input type="radio" name="ismail" value="0" checked /> 否</td></tr>
            <tr class="trstyle2"><td class="trtitle01">提醒邮箱：</td><td class="trtitle02"><input type="text" name="putmail" id="putmail" size="40" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮件附带字段：</td><td class="trtitle02"><input type="text" name="emailatt" id="emailatt" size="40" class="infoInput" /></td></tr>
            <tr class="trstyle2"><td class="trtitle01">邮件模板代码：</td><td class="trtitle02"><input type="text" name="mailcode" id="mailcode" size="20" class="infoInput" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择邮件模板','iframe:MailTemPlateMain.aspx?inputtext=mailcode&styleclass=3&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td></tr>
            <tr class="trstyle2"><td class="trtitle01"></td><td class="trtitle02"><input type="button" class="botton" value="保存" onclick="formsave('FormSetting.aspx?action=add','<%= GALVATRA.Web.GALVATRACommon.Lng %>',null);" /></td></tr>
        </table>
    </form>
</body>
</html>
