<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UpFile.cs" Inherits="IXROTRO.AdminSoft.UpFile" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>上传文件</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <form name="upform" id="upform" method="post" enctype="multipart/form-data" action="FileUpSetting.aspx?action=upfilesave" onsubmit="return upsubmit();">
        <input type="hidden" name="path" value="<%= Server.HtmlEncode(Path()) %>" />
        <input type="hidden" name="filetype" value="<%= Server.HtmlEncode(filetype) %>" />
        <input type="hidden" name="lng" value="<%= GALVATRA.Web.GALVATRACommon.Lng %>" />
        <input type="hidden" name="MAX_FILE_SIZE" value="<%= MAX_FILE_SIZE %>" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">选择文件</td>
                <td class="trtitle02"><input type="file" name="upfile" id="upfile" /> <span class="trtitle03">格式：<%= filetypes %></span></td>
            </tr>
<% if (filetype == "img") { %>
            <tr class="trstyle2">
                <td class="trtitle01">加入相册</td>
                <td class="trtitle02">
                    <input type="radio" name="isamid" value="0" checked="checked" /> 已有相册 <select size="1" name="amid" id="amid"><option value="0">不加入相册</option><asp:Literal ID="Literal1" runat="server"></asp:Literal></select><br />
                    <input type="radio" name="isamid" value="1" /> 新建相册 <input type="text" name="title" id="title" size="20" class="infoInput" />
                </td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">缩略图</td>
                <td class="trtitle02"><input type="checkbox" name="img_issmallpic" value="1" /> 生成缩略图 宽 <input type="text" name="img_width" size="4" value="<%= cms.GetValName("img_width") %>" class="infoInput" /> 高 <input type="text" name="img_height" size="4" value="<%= cms.GetValName("img_height") %>" class="infoInput" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">水印</td>
                <td class="trtitle02"><input type="checkbox" name="img_iswater" value="1" /> 添加水印 <span class="trtitle03">按系统设置中的水印方式</span></td>
            </tr>
<% } %>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="submit" class="botton" value="上传" /> <span id="upresult" class="cautiontitle"></span></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        // 上传：FileUpSetting 保存文件并记录，答复 "路径|类型|宽高标记"
        function upsubmit() {
            if (!$('#upfile').val()) {
                alert('请先选择文件');
                return false;
            }
            $('#upresult').text('正在上传……');
            $.ajax({ url: $('#upform').attr('action'), type: 'POST', data: new FormData(document.getElementById('upform')), processData: false, contentType: false, dataType: 'text' }).done(function (r) {
                r = $.trim(r);
                var parts = r.split('|');
                if (parts.length == 3) {
                    $('#upresult').text('上传成功：' + parts[0]);
                    if (parent.uploaded) {
                        parent.uploaded(parts[0]);
                    }
                } else {
                    $('#upresult').text(r);
                }
            }).fail(function () {
                $('#upresult').text('上传失败');
            });
            return false;
        }
    </script>
</body>
</html>
