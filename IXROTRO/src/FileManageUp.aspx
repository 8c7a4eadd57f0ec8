<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileManageUp.aspx.cs" Inherits="IXROTRO.AdminSoft.FileManageUp" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择文件</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <ul class="filetabs" id="filetabs">
        <li class="tab_selected"><a href="#body" hidefocus="true" onclick="filetab(this,'<%= HttpUtility.JavaScriptStringEncode(LoadUrl) %>');return false;">上传文件</a></li>
<% if (filetype == "img") { %>
        <li><a href="#body" hidefocus="true" onclick="filetab(this,'<%= HttpUtility.JavaScriptStringEncode(picview) %>');return false;">相册图片</a></li>
<% } %>
        <li><a href="#body" hidefocus="true" onclick="filetab(this,'<%= HttpUtility.JavaScriptStringEncode(fileview) %>');return false;">服务器文件</a></li>
        <li><a href="#body" hidefocus="true" onclick="filetab(this,'<%= HttpUtility.JavaScriptStringEncode(batupwindow) %>');return false;">批量上传</a></li>
    </ul>
    <iframe name="fileframe" id="fileframe" frameborder="0" style="width:100%;height:<%= framt %>px;" src="<%= Server.HtmlEncode(LoadUrl) %>&fheight=<%= framt %>"></iframe>
    <div class="listbotton">
        <input type="button" class="botton" value="确定" onclick="fileconfirm()" />
        <input type="button" class="botton" value="取消" onclick="parent.closedig();" />
    </div>
    <script type="text/javascript">
        var filefrom = '<%= HttpUtility.JavaScriptStringEncode(checkfrom) %>';
        var fileinput = '<%= HttpUtility.JavaScriptStringEncode(fileinputid) %>';
        var filebox = '<%= HttpUtility.JavaScriptStringEncode(getbyid) %>';
        var fileopener = '<%= HttpUtility.JavaScriptStringEncode(IframeName) %>';
        var siteroot = '<%= HttpUtility.JavaScriptStringEncode(bci.InstallPath) %>';
        // 切换标签页
        function filetab(a, url) {
            $('#filetabs li').removeClass('tab_selected');
            $(a).parent().addClass('tab_selected');
            $('#fileframe').attr('src', url + '&fheight=<%= framt %>');
        }
        // 确定：当前标签页中选中的文件交给打开本窗口的表单
        function fileconfirm() {
            var w = document.getElementById('fileframe').contentWindow;
            var list = (w && w.alselectedlist) || [];
            if (!list.length) {
                alert('请先选择文件');
                return;
            }
            $.each(list, function (i, s) { setfile(s.value); });
            parent.closedig();
        }
        // 把文件（相对网站根目录的路径）写进表单：picshow 显示缩略图，album 加入图集，input 填入文本框
        function setfile(path) {
            var w = parent.frames[fileopener];
            if (!w) {
                return;
            }
            if (filefrom == 'album' && w.addalbumpic) {
                w.addalbumpic(path);
                return;
            }
            var input = w.document.getElementById(fileinput);
            if (input) {
                input.value = path;
            }
            if (filefrom == 'picshow' && filebox) {
                var li = w.document.getElementById(filebox);
                if (li) {
                    var a = w.document.createElement('a');
                    a.href = '#body';
                    a.title = '双击删除图片';
                    a.setAttribute('ondblclick', "removerpic('" + filebox + "','" + fileinput + "')");
                    var img = w.document.createElement('img');
                    img.id = 'addsr' + fileinput;
                    img.width = 100;
                    img.height = 100;
                    img.src = siteroot + path;
                    var p = w.document.createElement('p');
                    p.appendChild(img);
                    a.appendChild(p);
                    li.innerHTML = '';
                    li.appendChild(a);
                }
            }
        }
        // 上传页上传成功后直接选中该文件
        function uploaded(path) {
            setfile(path);
            parent.closedig();
        }
    </script>
</body>
</html>
