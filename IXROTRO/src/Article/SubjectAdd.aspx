<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SubjectAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.SubjectAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加专题</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="subjectform" id="subjectform" onsubmit="return subjectsubmit();">
        <input type="hidden" name="lng" value="<%= GALVATRA.Web.GALVATRACommon.Lng %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">所属模型</td>
                <td class="trtitle02"><select size="1" name="mid" id="mid"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">专题名称</td>
                <td class="trtitle02"><input type="text" name="subjectname" id="subjectname" size="50" maxlength="120" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">目录名</td>
                <td class="trtitle02"><input type="text" name="dirname" id="dirname" size="30" maxlength="100" class="infoInput" />
                    <input type="checkbox" name="isdirname" id="isdirname" value="1" /> 按专题名称的拼音自动生成
                    <a class="filecheck" href="#body" onclick="checkdir(function () { alert('目录名可以使用'); });">检查目录名</a></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">专题图片</td>
                <td class="trtitle02">
                    <ul class="addpiclist"><li id="addsrlisubpic"><a title="选择文件" onclick="javascript:parent.windowsdig('选择文件','iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=picshow&getbyid=addsrlisubpic&fileinputid=subpic&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')" href="#body"><p><img id="addsrsubpic" width="100" height="100" src="../images/pic.png" alt="选择图片"></p></a></li></ul>
                    <input type="hidden" name="subpic" id="subpic" value="" />
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">关键词</td>
                <td class="trtitle02"><input type="text" name="keywords" id="keywords" size="60" maxlength="240" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">描述</td>
                <td class="trtitle02"><textarea name="description" id="description" style="width:99%;height:60px;" class="infoInput"></textarea></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">专题介绍</td>
                <td class="trtitle02"><textarea name="content" id="content" style="width:99%;height:120px;" class="infoInput"></textarea></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">浏览权限</td>
                <td class="trtitle02"><asp:Literal ID="Literal2" runat="server"></asp:Literal></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">显示方式</td>
                <td class="trtitle02"><select size="1" name="styleid" id="styleid"><option value="1">专题首页</option><option value="2">文档列表</option></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">首页模板</td>
                <td class="trtitle02"><input type="text" name="indextemplates" id="indextemplates" size="30" value="subject_index" class="infoInput" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=indextemplates&filedir=article&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">列表模板</td>
                <td class="trtitle02"><input type="text" name="template" id="template" size="30" value="subject_list" class="infoInput" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=template&filedir=article&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a> 每页 <input type="text" name="pagemax" id="pagemax" size="5" value="20" class="infoInput" /> 条</td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">生成静态</td>
                <td class="trtitle02"><input type="radio" name="ishtml" value="1" /> 是 <input type="radio" name="ishtml" value="0" checked="checked" /> 否
                    　文件名样式 <select size="1" name="filenamestyle" id="filenamestyle"><asp:Literal ID="Literal3" runat="server"></asp:Literal></select></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">手机版</td>
                <td class="trtitle02"><input type="radio" name="iswap" value="1" /> 支持 <input type="radio" name="iswap" value="0" checked="checked" /> 不支持
                    　手机模板 <input type="text" name="waptempalte" id="waptempalte" size="20" value="subject_list" class="infoInput" /> <a class="filecheck" href="#body" onclick="javascript:parent.windowsdig('选择模板文件','iframe:TemPlateMain.aspx?inputtext=waptempalte&filedir=article&skindir=wap&iframename='+self.frameElement.getAttribute('name'),'600px','400px','iframe')">选择</a></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="保存" /></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        // 目录名交给 SubjectSetting 检查，未被使用才继续
        function checkdir(next) {
            checkfree('SubjectSetting.aspx?action=checkdirname&dirname=' + encodeURIComponent($('#dirname').val()), '目录名已被使用，请换一个', next);
        }
        function subjectsubmit() {
            var save = function () {
                submiturl('SubjectSetting.aspx?action=add', 'Load.aspx?', '添加成功', '添加失败', false, '', 'subjectform', '', '');
            };
            if ($('#isdirname').prop('checked')) {
                save();
            } else {
                checkdir(save);
            }
            return false;
        }
    </script>
</body>
</html>
