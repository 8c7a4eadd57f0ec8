<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArticleBatchAdd.aspx.cs" Inherits="IXROTRO.AdminSoft.Article.ArticleBatchAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>批量添加文档</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="batchform" id="batchform" onsubmit="return false;">
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr class="trstyle2">
                <td class="trtitle01">所属栏目</td>
                <td class="trtitle02"><select size="1" name="tid" id="tid"></select> <span class="trtitle03">每张图片生成一篇文档，标题为栏目名称</span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">选择图片</td>
                <td class="trtitle02"><input type="file" name="Filedata" id="Filedata" multiple="multiple" accept="<%= upfile_pictype.Replace(";*", ",").TrimStart(',') %>" />
                    <span class="trtitle03">可选 <%= maxselect %> 个文件，格式：<%= filetypes %></span></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="开始上传" onclick="batchstart()" /></td>
            </tr>
            <tr class="trstyle2">
                <td class="trtitle01">上传结果</td>
                <td class="trtitle02"><ul id="uploadlist"></ul></td>
            </tr>
        </table>
    </form>
    <script type="text/javascript">
        $.get('ArticleSetting.aspx?action=sctypelist&mid=<%= mid %>&optiontitle=' + encodeURIComponent('请选择栏目') + '&freshid=' + Math.random(), function (html) {
            $('#tid').html(html).val('<%= tid %>');
        });
        // 每张图片交给 FileUpSetting 生成一篇文档
        function batchstart() {
            if ($('#tid').val() == '0' || !$('#tid').val()) {
                alert('请选择栏目');
                return;
            }
            if ((document.getElementById('Filedata').files || []).length > <%= maxselect %>) {
                alert('一次最多上传 <%= maxselect %> 个文件');
                return;
            }
            var url = 'FileUpSetting.aspx?mid=<%= mid %>&tid=' + $('#tid').val();
            batchupload(url, 'Filedata', 'uploadlist', 'ok', function (n) {
                alert('已添加 ' + n + ' 篇文档');
                reloadopener();
            });
        }
    </script>
</body>
</html>
