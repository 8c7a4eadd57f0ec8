<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SysSetting.aspx.cs" Inherits="IXROTRO.AdminSoft.SysSetting" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>系统设置</title>
    <link href="css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery.min.js"></script>
    <script type="text/javascript" src="js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="js/admin.js"></script>
    <script type="text/javascript">
        // shows settings group i (table tabcontentdiv<i>) and marks its tab
        function settab(i) {
            $('table[id^="tabcontentdiv"]').addClass('displaynone');
            $('#tabcontentdiv' + i).removeClass('displaynone');
            $('#settab li').removeClass('hover');
            $('#settab' + i).addClass('hover');
        }
        // asks Setting.aspx which folders the site can write to and lists them
        function filecheck() {
            var names = { htmldir: '静态页目录', sitemapdir: '网站地图目录 sitemap', sqlbakdir: '数据库备份目录 App_Data/BackUp', upfiledir: '上传目录', cachedir: '缓存目录 Cache' };
            $.ajax({ url: 'Setting.aspx?Action=filecheck', type: 'GET', cache: false, dataType: 'json' }).done(function (r) {
                var s = '';
                $.each(names, function (k, v) {
                    s += '<li>' + v + '：' + (r[k] === 'true' ? '<span class="colorgblue">可写</span>' : '<span class="cautiontitle">不可写</span>') + '</li>';
                });
                $('#filecheckresult').html(s);
            });
        }
    </script>
</head>
<body class="tabbody">
    <div class="listbotton">
        <input type="button" class="bottons03" value="清除缓存" onclick="javascript:parent.windowsdig('清除缓存','iframe:ClearCache.aspx','480px','200px','iframe');" />
        <input type="button" class="bottons03" value="目录权限检测" onclick="javascript:filecheck();" />
        <ul id="filecheckresult" class="filecheckresult"></ul>
    </div>
    <ul class="settab" id="settab">
<% string[] tabnames = { "", "基本设置", "静态与缓存", "安全设置", "上传与水印", "内容设置", "会员与留言", "在线客服", "邮件设置" };
   for (int i = 1; i < Keys; i++) { %>
        <li id="settab<%= i %>"<%= i == GroupId ? " class=\"hover\"" : "" %>><a href="#body" onclick="settab(<%= i %>); return false;" hidefocus="true"><%= i < tabnames.Length ? tabnames[i] : "设置" + i %></a></li>
<% } %>
    </ul>
    <form name="selectform" id="selectform" onsubmit="return false;">
<asp:Literal ID="Literal1" runat="server"></asp:Literal>
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="保存设置" onclick="javascript:submiturl('Setting.aspx?Action=setsave','Load.aspx?','保存成功','保存失败',false,'','selectform','selectall','check_all');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
