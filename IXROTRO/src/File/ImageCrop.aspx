<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImageCrop.cs" Inherits="IXROTRO.AdminSoft.File.ImageCrop" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑图片</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <table class="formtable" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td class="trtitle01">图片：</td>
            <td class="trtitle02">/<%= Server.HtmlEncode(path + filename) %>，原始尺寸 <span id="srcsize"><%= srcW %> x <%= srcH %></span></td>
        </tr>
        <tr>
            <td class="trtitle01">缩放：</td>
            <td class="trtitle02">
                <form name="zoomform" id="zoomform" onsubmit="return false;">
                    <input type="hidden" name="path" value="<%= Server.HtmlEncode(path) %>" />
                    <input type="hidden" name="imgname" value="<%= Server.HtmlEncode(filename) %>" />
                    宽 <input type="text" class="smallInput" name="dstW" id="zoomW" size="5" value="<%= srcW %>" />
                    高 <input type="text" class="smallInput" name="dstH" id="zoomH" size="5" value="<%= srcH %>" />
                    <input type="button" class="bottons03" value="按比例缩放" onclick="javascript:imagezoom();" />
                    <span class="trtitle03">在宽高以内等比缩放，直接替换原图</span>
                </form>
            </td>
        </tr>
        <tr>
            <td class="trtitle01">裁剪：</td>
            <td class="trtitle02">
                <form name="cropform" id="cropform" onsubmit="return false;">
                    <input type="hidden" name="path" value="<%= Server.HtmlEncode(path) %>" />
                    <input type="hidden" name="imgname" value="<%= Server.HtmlEncode(filename) %>" />
                    <input type="hidden" name="newimagename" value="<%= Server.HtmlEncode(newfilename) %>" />
                    <input type="hidden" name="imgW" id="imgW" value="<%= srcW %>" />
                    <input type="hidden" name="imgH" id="imgH" value="<%= srcH %>" />
                    <input type="hidden" name="dstW" id="dstW" value="<%= srcW %>" />
                    <input type="hidden" name="dstH" id="dstH" value="<%= srcH %>" />
                    X <input type="text" class="smallInput" name="x" id="x" size="4" value="0" />
                    Y <input type="text" class="smallInput" name="y" id="y" size="4" value="0" />
                    宽 <input type="text" class="smallInput" name="w" id="w" size="4" value="<%= srcW %>" />
                    高 <input type="text" class="smallInput" name="h" id="h" size="4" value="<%= srcH %>" />
                    <label><input type="radio" name="selecton" value="1" checked="checked" />覆盖原图</label>
                    <label><input type="radio" name="selecton" value="0" />另存为 <%= Server.HtmlEncode(newfilename) %></label>
                    <input type="button" class="bottons03" value="裁剪" onclick="javascript:submiturl('FileAdminSetting.aspx?Action=imgagecut','Load.aspx?','操作成功','操作失败',false,'','cropform','','');" />
                    <span class="trtitle03">在图片上拖动鼠标选择裁剪区域</span>
                </form>
            </td>
        </tr>
    </table>
    <div class="cropimage" id="cropimage">
        <span id="imagelist"><img id="cropbox" src="<%= AdminUrl() + path + filename %>" width="<%= srcW %>" height="<%= srcH %>" alt="" /></span>
        <div class="cropsel" id="cropsel"></div>
    </div>
    <script type="text/javascript">
        // The picture is shown at its own size, so the crop box is in picture pixels (dstW/dstH = shown size).
        function imageshow(img) {
            var w = img.naturalWidth, h = img.naturalHeight;
            $(img).attr({ width: w, height: h });
            $('#srcsize').text(w + ' x ' + h);
            $('#imgW, #dstW, #zoomW').val(w);
            $('#imgH, #dstH, #zoomH').val(h);
            $('#x, #y').val(0);
            $('#w').val(w);
            $('#h').val(h);
            $('#cropsel').hide();
        }
        // Reloads the picture from disk after a change.
        function imagereload() {
            var img = $('#cropbox');
            img.one('load', function () { imageshow(this); }).attr('src', img.attr('src').replace(/\?.*$/, '') + '?' + Math.random());
        }
        // Resizes the picture (ZoomImage.aspx answers the new picture tag).
        function imagezoom() {
            $.ajax({ url: 'ZoomImage.aspx', type: 'GET', cache: false, data: getform('zoomform').serialize(), dataType: 'html' }).done(function (html) {
                $('#imagelist').replaceWith(html);
                bindcrop();
                imagereload();
            });
        }
        // Mouse selection of the crop area on the picture.
        function bindcrop() {
            var start = null;
            $('#cropbox').off('.crop').on('dragstart.crop', function () { return false; }).on('mousedown.crop', function (e) {
                var o = $(this).offset();
                start = { x: Math.round(e.pageX - o.left), y: Math.round(e.pageY - o.top), left: o.left, top: o.top, img: this };
                return false;
            });
            $(document).off('.crop').on('mousemove.crop', function (e) {
                if (!start) {
                    return;
                }
                var img = start.img;
                var cx = Math.max(0, Math.min(img.width, Math.round(e.pageX - start.left)));
                var cy = Math.max(0, Math.min(img.height, Math.round(e.pageY - start.top)));
                var x = Math.min(start.x, cx), y = Math.min(start.y, cy);
                var w = Math.abs(cx - start.x), h = Math.abs(cy - start.y);
                $('#x').val(x); $('#y').val(y); $('#w').val(w); $('#h').val(h);
                $('#cropsel').css({ left: x + $(img).position().left, top: y + $(img).position().top, width: w, height: h }).show();
            }).on('mouseup.crop', function () { start = null; });
        }
        bindcrop();
        // A crop that overwrote the picture shows the new one.
        $(document).ajaxSuccess(function (e, xhr, o) {
            if (o.url.indexOf('Action=imgagecut') >= 0 && $.trim(xhr.responseText) === 'true') {
                imagereload();
            }
        });
    </script>
</body>
</html>
