<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AlbumList.cs" Inherits="IXROTRO.AdminSoft.AlbumList" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>相册图片</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
</head>
<body class="digbody">
    <div class="listfilter">
        语言 <select size="1" name="lng" id="lng" onchange="albumarray(this.value)"><asp:Literal ID="Literal1" runat="server"></asp:Literal></select>
        相册 <span id="albumselect"><select size="1" name="amid" id="amid" onchange="picload(this.value)"><option value="0">请选择相册</option><asp:Literal ID="Literal2" runat="server"></asp:Literal></select></span>
        <span class="trtitle03">点击图片选中<% if (maxselect > 1) { %>，最多 <%= maxselect %> 张<% } %></span>
    </div>
    <div id="piclist" style="height:<%= fheight > 80 ? fheight - 40 : 360 %>px;overflow:auto;"></div>
    <script type="text/javascript">
        // 换语言：相册列表由 FileUpSetting 给出
        function albumarray(lng) {
            $.get('FileUpSetting.aspx?action=albumarray&lng=' + encodeURIComponent(lng) + '&freshid=' + Math.random(), function (html) {
                $('#albumselect').html(html);
                $('#piclist').empty();
            });
        }
        // 相册图片由 <%= LoadUrl %> 给出
        var amid = $('#amid option').eq(1).val();
        if (amid) {
            $('#amid').val(amid);
            $('#piclist').load('<%= HttpUtility.JavaScriptStringEncode(LoadUrl) %>&amid=' + amid + '&freshid=' + Math.random());
        }
    </script>
</body>
</html>
