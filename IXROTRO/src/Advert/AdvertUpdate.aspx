<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertUpdate.cs" Inherits="IXROTRO.AdminSoft.Advert.AdvertUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title><%= type == "edit" ? "修改广告" : "复制广告" %></title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="advertedit" id="advertedit" onsubmit="return false;">
        <input type="hidden" name="inputclass" value="<%= type == "edit" ? "edit" : "add" %>" />
        <input type="hidden" name="adid" value="<%= modeladvert.adid %>" />
        <input type="hidden" name="lng" value="<%= Server.HtmlEncode(lngs) %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">广告位：</td>
                <td class="trtitle02"><select name="atid" id="atid"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr>
                <td class="trtitle01">广告名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="title" id="title" size="50" maxlength="200" value="<%= Server.HtmlEncode(modeladvert.title) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">链接地址：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="url" id="url" size="50" maxlength="250" value="<%= Server.HtmlEncode(modeladvert.url) %>" /></td>
            </tr>
            <tr>
                <td class="trtitle01">展示形式：</td>
                <td class="trtitle02"><select name="adtype" id="adtype"><asp:Literal ID="Literal2" runat="server"></asp:Literal></select></td>
            </tr>
            <tr>
                <td class="trtitle01">广告文件：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="filename" id="filename" size="50" maxlength="250" value="<%= Server.HtmlEncode(modeladvert.filename) %>" />
                    <input type="button" class="bottons03" value="选择文件" onclick="javascript:parent.windowsdig('选择文件','iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=input&getbyid=&fileinputid=filename&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe');" />
                    <span class="trtitle03">文字广告填写广告文字</span></td>
            </tr>
            <tr>
                <td class="trtitle01">时间限制：</td>
                <td class="trtitle02"><label><input type="radio" name="istime" value="0"<%= modeladvert.istime == 1 ? "" : " checked=\"checked\"" %> />不限时</label>
                    <label><input type="radio" name="istime" value="1"<%= modeladvert.istime == 1 ? " checked=\"checked\"" : "" %> />限时</label></td>
            </tr>
            <tr>
                <td class="trtitle01">开始时间：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="starttime" id="starttime" size="22" value="<%= string.Format("{0:yyyy-MM-dd HH:mm:ss}", modeladvert.starttime) %>" onclick="WdatePicker({el:'starttime',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})" /></td>
            </tr>
            <tr>
                <td class="trtitle01">结束时间：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="endtime" id="endtime" size="22" value="<%= string.Format("{0:yyyy-MM-dd HH:mm:ss}", modeladvert.endtime) %>" onclick="WdatePicker({el:'endtime',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})" /></td>
            </tr>
<% if (type != "edit") { %>
            <tr>
                <td class="trtitle01">排序：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="pid" id="pid" size="5" value="<%= modeladvert.pid %>" /></td>
            </tr>
<% } %>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('AdvertSetting.aspx?Action=infosave','Load.aspx?','操作成功','操作失败',false,'','advertedit','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
