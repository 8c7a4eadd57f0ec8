<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CreateSeo.cs" Inherits="IXROTRO.AdminSoft.Create.CreateSeo" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网站地图</title>
    <link href="../css/admin.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../js/jquery.min.js"></script>
    <script type="text/javascript" src="../js/jquery-migrate.min.js"></script>
    <script type="text/javascript" src="../js/admin.js"></script>
</head>
<body class="tabbody">
    <form name="seoform" id="seoform" onsubmit="return false;">
        <input type="hidden" name="sitemaptype" value="google" />
        <table class="formtable" border="0" cellpadding="0" cellspacing="0">
            <tr>
                <td class="trtitle01">生成文件：</td>
                <td class="trtitle02">网站根目录下的 html/googlesitemap.xml（sitemaps 标准格式）</td>
            </tr>
            <tr>
                <td class="trtitle01">更新频率：</td>
                <td class="trtitle02"><select name="changefreq" id="changefreq">
                    <option value="always">always 一直</option>
                    <option value="hourly">hourly 每小时</option>
                    <option value="daily" selected="selected">daily 每天</option>
                    <option value="weekly">weekly 每周</option>
                    <option value="monthly">monthly 每月</option>
                    <option value="yearly">yearly 每年</option>
                    <option value="never">never 从不</option>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">文档优先级：</td>
                <td class="trtitle02"><select name="priority" id="priority">
                    <option value="1.0">1.0</option>
                    <option value="0.9">0.9</option>
                    <option value="0.8" selected="selected">0.8</option>
                    <option value="0.7">0.7</option>
                    <option value="0.6">0.6</option>
                    <option value="0.5">0.5</option>
                    <option value="0.4">0.4</option>
                    <option value="0.3">0.3</option>
                    <option value="0.2">0.2</option>
                    <option value="0.1">0.1</option>
                </select></td>
            </tr>
            <tr>
                <td class="trtitle01">文档数量：</td>
                <td class="trtitle02"><input type="text" class="infoInput" name="linknum" id="linknum" size="6" value="1000" /> 每种语言最多收录的最新文档数</td>
            </tr>
            <tr>
                <td class="trtitle01"></td>
                <td class="trtitle02"><input type="button" class="botton" value="生成网站地图" onclick="javascript:submiturl('SeoSetting.aspx?Action=seosave','Load.aspx?','网站地图已生成','生成失败',false,'','seoform','','');" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
