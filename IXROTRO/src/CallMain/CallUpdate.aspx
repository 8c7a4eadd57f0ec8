<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CallUpdate.aspx.cs" Inherits="IXROTRO.AdminSoft.CallMain.CallUpdate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改客服</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="calledit" id="calledit" onsubmit="return false;">
        <input type="hidden" name="cid" value="<%= modelCalling.cid %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">客服名称：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="name" id="name" size="40" maxlength="200" value="<%= Server.HtmlEncode(modelCalling.name) %>" /><span class="cautiontitle2">*</span></td>
            </tr>
            <tr>
                <td class="trtitle01">客服类型：</td>
                <td class="trtitle02"><select name="type" id="type" onchange="$('#style').load('CallSetting.aspx?Action=callstyle&type='+this.value+'&freshid='+Math.random());">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">显示样式：</td>
                <td class="trtitle02"><select name="style" id="style"><option value="0">默认样式</option><asp:Literal ID="Literal2" runat="server"></asp:Literal></select></td>
            </tr>
            <tr>
                <td class="trtitle01">客服号码：</td>
                <td class="trtitle02"><textarea class="infoInput" name="code" id="code" cols="60" rows="4"><%= Server.HtmlEncode(modelCalling.code) %></textarea>
                    <span class="trtitle03">QQ号码、旺旺名等</span></td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存" onclick="javascript:submiturl('CallSetting.aspx?Action=update','Load.aspx?','操作成功','操作失败',false,'','calledit','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
