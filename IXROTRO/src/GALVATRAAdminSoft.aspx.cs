/*
 * Renders the admin console frame. The Index page picks a content URL from the loadfun query value
 * and writes jQuery script and layout markup into two Literal controls. LanguageChange stores the
 * lng value in GALVATRACommon.Lng and sends the browser back to the referring page.
 * Index.Page_Load runs the login check, then on the first request fills TableTitle and TableUrl
 * and calls one of three builders. Each builder writes Literal1 (script that opens TableUrl as the
 * first, non-closeable iframe tab and sizes the panels) and Literal2 (the containers that script
 * targets), so the two must stay in step.
 */
using System;
using System.Text;
using GALVATRA.Web;
using System.Data;
using GALVATRA.Pager;
using GALVATRA.Config;
using System.Drawing.Imaging;
using GALVATRA.Caches;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.AdminSoft
{
    /// <summary>
    /// Admin home frame page; the base class AdminPage supplies TableTitle, TableUrl and JsStr,
    /// which Page_Load sets and the CreateTab* builders read.
    /// </summary>
    public class Index : AdminPage
    {
        /// <summary>
        /// Literal1 receives the generated script block and Literal2 the layout markup; every
        /// builder overwrites both, so only the last builder called in a request decides the
        /// output.
        /// </summary>
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal2;

        /// <summary>
        /// 变量申明
        /// </summary>
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        /// <summary>
        /// Kept in a field rather than a local because CreateTab passes it into the TabBotton.ascx
        /// control after Page_Load has returned from the switch.
        /// </summary>
        string loadfun = string.Empty;
        string menuname_title = string.Empty;
        /// <summary>
        /// Passed as the second argument to UrlOper.GetInt when the syssetting branch reads the
        /// groupid query value.
        /// </summary>
        int groupid = 1;

        /// <summary>
        /// Route: login check, read loadfun, stop on postback, then map loadfun to a content page
        /// and layout builder; for example loadfun=articlelist sets TableUrl to
        /// "Article/ArticleList.aspx?" followed by queryurl and builds the layout with the left
        /// menu column.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before anything else so no branch below renders for a request that fails the
            // login check.
            bllAdmin.CheckIsLogin(); //检测管理登陆
            //取得菜单ID
            loadfun = RALDENO.Common.UrlOper.GetQueryString("loadfun");
            // loadfun is read before this return so the field is filled on postbacks too, but the
            // literals are only generated on the first request.
            if (Page.IsPostBack) return;
            // Appended after the '?' of every mapped page, so the content page in the iframe
            // receives the text UrlOper.GetScriptNameQueryString returns for this request.
            string queryurl = RALDENO.Common.UrlOper.GetScriptNameQueryString;
            // Tab caption taken from the menuname_title request value; the default branch replaces
            // it with a fixed title.
            TableTitle = GALVATRAPage.GetString("menuname_title");
            // String switch: a null, empty or unlisted loadfun falls to default; each listed value
            // picks one relative page path and one of CreateTabCenter, CreateTab or
            // CreateTabEditor.
            switch (loadfun)
            {
                // These cases use CreateTabCenter, the full-width layout with no left menu column;
                // e.g. loadfun=loglist opens "User/LogList.aspx?" plus queryurl in the first tab.
                case "menulinklist":
                    TableUrl = "Menu/MenuLinkList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "loglist":
                    TableUrl = "User/LogList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "mangerlist":
                    TableUrl = "User/AdminList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "grouplist":
                    TableUrl = "User/PowerGroupList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "languagelist":
                    TableUrl = "Language/LanguageList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "lanpacklist":
                    TableUrl = "Language/LngPackList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "modellist":
                    TableUrl = "Model/ModelList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "skinlist":
                    TableUrl = "Skin/SkinList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "templatelist":
                    TableUrl = "Template/TemplateList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "memclasslist":
                    TableUrl = "User/MemberClassList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "albumadminlist":
                    TableUrl = "File/AlbuMadminList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "fileadminlist":
                    TableUrl = "File/FileAdminList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "acmessagelist":
                    TableUrl = "Article/ArticleMessageList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "bbstypelist":
                    TableUrl = "Bbs/BbsTypeList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "adverttypelist":
                    TableUrl = "Advert/AdvertTypeList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "callinglist":
                    TableUrl = "CallMain/CallList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "enquirylist":
                    TableUrl = "Enquiry/EnquiryList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "memberattlist":
                    TableUrl = "User/MemberAttList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "emailtemplatelist":
                    TableUrl = "Template/EmailTemplateList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "votetypelist":
                    TableUrl = "Vote/VoteTypeList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "formlist":
                    TableUrl = "Form/FormList.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "seocreate":
                    TableUrl = "Create/CreateSeo.aspx?" + queryurl;
                    CreateTabCenter();
                    break;
                case "seobaiducreate":
                    TableUrl = "Create/CreateBDSeo.aspx?" + queryurl;
                    CreateTabCenter();
                    break;

                #region ***********菜单管理**********
                // Cases in this region use CreateTab, which adds the left column rendered from
                // TabBotton.ascx with this loadfun, and narrows the tab panel to make room for it.
                case "menulinkclist":
                    TableUrl = "Menu/MenuLinkCList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "typelist":
                    TableUrl = "Class/TypeList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "seolinklist":
                    TableUrl = "SEO/SEOLinkList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "seolinktypelist":
                    TableUrl = "SEO/SEOLinkTypeList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "articlelist":
                    TableUrl = "Article/ArticleList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "recomlist":
                    TableUrl = "Article/RecommandList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "subjectlist":
                    TableUrl = "Article/SubjectList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "advertlist":
                    TableUrl = "Advert/AdvertList.aspx?" + queryurl;
                    CreateTab();
                    break;
                case "seospider":
                    TableUrl = "SEO/SEOSpider.aspx?" + queryurl;
                    CreateTab();  
                    break;
                case "memberlist":
                    TableUrl = "User/UserMemberList.aspx?" + queryurl;
                    CreateTab();
                    break;
                #endregion 

                #region ***********更多设置**********
                case "syssetting":
                    // Only this branch writes AdminPage.GroupId, a static member because it is
                    // assigned through the type name; its value comes from the groupid query
                    // value, with 1 as the second argument.
                    AdminPage.GroupId = RALDENO.Common.UrlOper.GetInt("groupid", groupid);
                    TableUrl = "SysSetting.aspx?" + queryurl;
                    CreateTabEditor();
                    break;
                #endregion
                // Fallback page: the title is fixed and TableUrl is "Home.aspx?" without queryurl,
                // so the incoming query string is not forwarded here.
                default:
                    TableTitle = "网站管理平台";
                    TableUrl = "Home.aspx?";
                    CreateTabCenter();
                    break;
            }
        }

        /// <summary>
        /// Full-width layout: the script defines the tab helpers, sizes .divRight on document
        /// ready, then builds the menu tree and the tab panel; the markup has no #centerleft, so
        /// the #centerhidden toggle bound by the script matches nothing here.
        /// </summary>
        public void CreateTabCenter()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("<script type=\"text/javascript\">");
            // JavaScriptStringEncode escapes quotes and backslashes, so a title or URL containing
            // ' stays inside the single-quoted JavaScript literal.
            builder.AppendLine("	var tabtitle='" + System.Web.HttpUtility.JavaScriptStringEncode(TableTitle) + "';");
            builder.AppendLine("	var tabdataLink='" + System.Web.HttpUtility.JavaScriptStringEncode(TableUrl) + "';");
            // esptabkey.buildTree marks .functree items that contain a ul as collapse and toggles
            // collapse/expand when their span is clicked; p.tabclick elements open a closeable tab
            // whose URL gets "&freshid=" plus Math.random(), so repeated clicks request a
            // different URL; buildTabpanel creates the jerichoTab panel in .divRight with one
            // iframe tab for tabtitle and tabdataLink, its content height being .divRight height
            // minus 40.
            builder.AppendLine("\tvar esptabkey={showLoader:function(){$('#divMainLoader').css('display','none')},removeLoader:function(){$('#divMainLoader').css('display','none')},buildTree:function(){$('.functree li').each(function(){if($(this).is(':has(ul)')){$(this).addClass('collapse')}if($(this).next().is('li')||$(this).next().is('ul')){$(this).css({borderLeft:'dashed 1px #dedede'})}});$('li.collapse>span').click(function(){$(this).next('ul').slideToggle('fast',function(){if($(this).parent().hasClass('collapse')){$(this).parent().removeClass('collapse').addClass('expand')}else{$(this).parent().removeClass('expand').addClass('collapse')}})});$('p.tabclick').css({'cursor':'pointer'}).hover(function(){$(this).css({'color':'#3de','text-decoration':'none'})},function(){$(this).css({'color':'#000','text-decoration':'none'})}).click(function(){var dataLink=$(this).attr('dataLink')+\"&freshid=\"+Math.random();$.fn.jerichoTab.addTab({tabFirer:$(this),title:$(this).text(),closeable:true,iconImg:$(this).attr('iconImg'),data:{dataType:$(this).attr('dataType'),dataLink:dataLink}}).showLoader().loadData()})},buildTabpanel:function(){$.fn.initJerichoTab({renderTo:'.divRight',uniqueId:'myJerichoTab',contentCss:{'height':$('.divRight').height()-40},tabs:[{closeable:false,iconImg:'',title:tabtitle,data:{dataType:'iframe',dataLink:tabdataLink}}],activeTabIndex:0,loadOnce:true})}}");
            builder.AppendLine("	$().ready(function() {");
            builder.AppendLine("		d1 = new Date().getTime();");
            builder.AppendLine("		esptabkey.showLoader();");
            builder.AppendLine("		var w = $(window).width()-20;");
            builder.AppendLine("		var h = $(window).height()-95;");
            // This sizing must run before JsStr below, because buildTabpanel reads .divRight
            // height; with a 1200x800 window, w=1180 and h=705, so .divRight gets 1190x705 and the
            // tab content 665.
            builder.AppendLine("		$('.divRight').css({ width: w+10, height: h});");

            // JsStr is set on the page as well as written into the script; the order makes the
            // tree and tab panel exist before the loader is removed.
            JsStr = "sdmenuvol();esptabkey.buildTree();esptabkey.buildTabpanel();esptabkey.removeLoader();";
            // Fills the hidden #firefoxuser and #ieuser elements from $.browser, then runs JsStr
            // in the same ready handler.
            builder.AppendLine("		$('#firefoxuser').html(($.browser.mozilla ? 'yes, your browser is Firefox' : 'oh, you are not using Firefox?'));" + "$('#ieuser').html(($.browser.msie ? 'yes, your browser is Internet Explorer' : 'oh, you are not using Internet Explorer?'));\t" + JsStr);
            builder.AppendLine("\t\t$(\"#clickmenubotton li span\").click(function(){$(this).addClass(\"bgmenuhove2\");$(this).parent().find(\"ul.subnav\").slideDown('fast').show();$(this).parent().hover(function(){},function(){$(this).parent().find(\"ul.subnav\").fadeOut('fast');$(this).parent().find(\"span\").removeClass(\"bgmenuhove2\")})});$(\".srcolcontent\").jscroll({W:\"15px\",BgUrl:\"url(images/s_bg.gif)\",Bg:\"right 0 repeat-y\",Bar:{Bd:{Out:\"#bcbcbc\",Hover:\"#ccc\"},Bg:{Out:\"-45px 0 repeat-y\",Hover:\"-58px 0 repeat-y\",Focus:\"-71px 0 repeat-y\"}},Btn:{btn:true,uBg:{Out:\"0 0\",Hover:\"-15px 0\",Focus:\"-30px 0\"},dBg:{Out:\"0 -15px\",Hover:\"-15px -15px\",Focus:\"-30px -15px\"}},Fn:function(){}});$(\"#centerhidden\").toggle(function(){scrolclear()},function(){scrolopen()});");
            builder.AppendLine("	})");
            builder.AppendLine("	function sizewindow(){");
            builder.AppendLine("		var w = $(window).width()-20;");
            builder.AppendLine("		var h = $(window).height()-95;");
            builder.AppendLine("		$('.divRight').css({ width: w+10, height: h});");
            builder.AppendLine("		$('#srcolcontent').css({height:h-175});");
            builder.AppendLine("		$('#modelleftcontent').css({height:h-45});");
            builder.AppendLine("		$('#jerichotab_contentholder').css({ height: h-40});");
            builder.AppendLine("		$('.jerichotabiframeclass').css({ height: h-40});");
            builder.AppendLine("	}");
            // resizewindow holds the last handled window height; it starts null, so the first
            // resize event always calls sizewindow, and later events that change only the width do
            // not.
            builder.AppendLine("	var resizewindow= null;");
            builder.AppendLine("	window.onresize = function(){");
            builder.AppendLine("		var h = $(window).height();");
            builder.AppendLine("		if(resizewindow!=h){");
            builder.AppendLine("			sizewindow();");
            builder.AppendLine("			resizewindow=h;");
            builder.AppendLine("		}");
            builder.AppendLine("	}");
            builder.AppendLine();
            builder.AppendLine();
            builder.AppendLine("	function locationout(){");
            builder.AppendLine("		window.location.replace('Logout.aspx');");
            builder.AppendLine("	}");
            // Setting event.returnValue=false cancels the context menu and text selection in
            // browsers that honour that property.
            builder.AppendLine("	document.oncontextmenu=new Function('event.returnValue=false;');");
            builder.AppendLine("	document.onselectstart=new Function('event.returnValue=false;');");
            builder.AppendLine("</script>");
            this.Literal1.Text = builder.ToString();

            // A new builder is used so Literal2 holds only markup; these element ids and classes
            // are the ones the script above selects.
            builder = new StringBuilder();
            builder.AppendLine("<div class=\"centerright\">");
            builder.AppendLine("	<div class=\"divRight\"></div>");
            builder.AppendLine("	<div class=\"ajaxloading\" id=\"divMainLoader\">正在加载中，请稍等...</div>");
            builder.AppendLine("	<b id=\"firefoxuser\" style=\"display:none\"></b>");
            builder.AppendLine("	<b id=\"ieuser\" style=\"display:none\"></b>");
            builder.AppendLine("</div>");

            this.Literal2.Text = builder.ToString();
        }


        /// <summary>
        /// Same script and markup as CreateTabCenter except that JsStr is appended on its own line
        /// without the $.browser text writes, so #firefoxuser and #ieuser stay empty; used only for
        /// syssetting.
        /// </summary>
        public void CreateTabEditor()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("<script type=\"text/javascript\">");
            builder.AppendLine("	var tabtitle='" + System.Web.HttpUtility.JavaScriptStringEncode(TableTitle) + "';");
            builder.AppendLine("	var tabdataLink='" + System.Web.HttpUtility.JavaScriptStringEncode(TableUrl) + "';");
            builder.AppendLine("\tvar esptabkey={showLoader:function(){$('#divMainLoader').css('display','none')},removeLoader:function(){$('#divMainLoader').css('display','none')},buildTree:function(){$('.functree li').each(function(){if($(this).is(':has(ul)')){$(this).addClass('collapse')}if($(this).next().is('li')||$(this).next().is('ul')){$(this).css({borderLeft:'dashed 1px #dedede'})}});$('li.collapse>span').click(function(){$(this).next('ul').slideToggle('fast',function(){if($(this).parent().hasClass('collapse')){$(this).parent().removeClass('collapse').addClass('expand')}else{$(this).parent().removeClass('expand').addClass('collapse')}})});$('p.tabclick').css({'cursor':'pointer'}).hover(function(){$(this).css({'color':'#3de','text-decoration':'none'})},function(){$(this).css({'color':'#000','text-decoration':'none'})}).click(function(){var dataLink=$(this).attr('dataLink')+\"&freshid=\"+Math.random();$.fn.jerichoTab.addTab({tabFirer:$(this),title:$(this).text(),closeable:true,iconImg:$(this).attr('iconImg'),data:{dataType:$(this).attr('dataType'),dataLink:dataLink}}).showLoader().loadData()})},buildTabpanel:function(){$.fn.initJerichoTab({renderTo:'.divRight',uniqueId:'myJerichoTab',contentCss:{'height':$('.divRight').height()-40},tabs:[{closeable:false,iconImg:'',title:tabtitle,data:{dataType:'iframe',dataLink:tabdataLink}}],activeTabIndex:0,loadOnce:true})}}");
            builder.AppendLine("	$().ready(function() {");
            builder.AppendLine("		d1 = new Date().getTime();");
            builder.AppendLine("		esptabkey.showLoader();");
            builder.AppendLine("		var w = $(window).width()-20;");
            builder.AppendLine("		var h = $(window).height()-95;");
            builder.AppendLine("		$('.divRight').css({ width: w+10, height: h});");

            JsStr = "sdmenuvol();esptabkey.buildTree();esptabkey.buildTabpanel();esptabkey.removeLoader();";
            // Runs after .divRight is sized, for the same reason as in CreateTabCenter.
            builder.AppendLine(JsStr);
            builder.AppendLine("\t\t$(\"#clickmenubotton li span\").click(function(){$(this).addClass(\"bgmenuhove2\");$(this).parent().find(\"ul.subnav\").slideDown('fast').show();$(this).parent().hover(function(){},function(){$(this).parent().find(\"ul.subnav\").fadeOut('fast');$(this).parent().find(\"span\").removeClass(\"bgmenuhove2\")})});$(\".srcolcontent\").jscroll({W:\"15px\",BgUrl:\"url(images/s_bg.gif)\",Bg:\"right 0 repeat-y\",Bar:{Bd:{Out:\"#bcbcbc\",Hover:\"#ccc\"},Bg:{Out:\"-45px 0 repeat-y\",Hover:\"-58px 0 repeat-y\",Focus:\"-71px 0 repeat-y\"}},Btn:{btn:true,uBg:{Out:\"0 0\",Hover:\"-15px 0\",Focus:\"-30px 0\"},dBg:{Out:\"0 -15px\",Hover:\"-15px -15px\",Focus:\"-30px -15px\"}},Fn:function(){}});$(\"#centerhidden\").toggle(function(){scrolclear()},function(){scrolopen()});");
            builder.AppendLine("	})");
            builder.AppendLine("	function sizewindow(){");
            builder.AppendLine("		var w = $(window).width()-20;");
            builder.AppendLine("		var h = $(window).height()-95;");
            builder.AppendLine("		$('.divRight').css({ width: w+10, height: h});");
            builder.AppendLine();
            builder.AppendLine("		$('#srcolcontent').css({height:h-175});");
            builder.AppendLine("		$('#modelleftcontent').css({height:h-45});");
            builder.AppendLine("		$('#jerichotab_contentholder').css({ height: h-40});");
            builder.AppendLine("		$('.jerichotabiframeclass').css({ height: h-40});");
            builder.AppendLine("	}");
            builder.AppendLine();
            builder.AppendLine("	var resizewindow= null;");
            builder.AppendLine("	window.onresize = function(){");
            builder.AppendLine("		var h = $(window).height();");
            builder.AppendLine("		if(resizewindow!=h){");
            builder.AppendLine("			sizewindow();");
            builder.AppendLine("			resizewindow=h;");
            builder.AppendLine("		}");
            builder.AppendLine("	}");
            builder.AppendLine();
            builder.AppendLine("	function locationout(){");
            builder.AppendLine("		window.location.replace('Logout.aspx');");
            builder.AppendLine("	}");
            builder.AppendLine("	document.oncontextmenu=new Function('event.returnValue=false;');");
            builder.AppendLine("	document.onselectstart=new Function('event.returnValue=false;');");
            builder.AppendLine("</script>");
            this.Literal1.Text = builder.ToString();


            builder = new StringBuilder();
            builder.AppendLine("<div class=\"centerright\">");
            builder.AppendLine("	<div class=\"divRight\"></div>");
            builder.AppendLine("	<div class=\"ajaxloading\" id=\"divMainLoader\">正在加载中，请稍等...</div>");
            builder.AppendLine("	<b id=\"firefoxuser\" style=\"display:none\"></b>");
            builder.AppendLine("	<b id=\"ieuser\" style=\"display:none\"></b>");
            builder.AppendLine("</div>");

            this.Literal2.Text = builder.ToString();
        }



        /// <summary>
        /// Two-column layout: a left #centerleft column holding the rendered TabBotton.ascx
        /// control, a #centerhidden splitter that toggles it, and the tab panel on the right.
        /// </summary>
        public void CreateTab()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("<script type=\"text/javascript\">");
            builder.AppendLine("	var tabtitle='" + System.Web.HttpUtility.JavaScriptStringEncode(TableTitle) + "';");
            builder.AppendLine("	var tabdataLink='" + System.Web.HttpUtility.JavaScriptStringEncode(TableUrl) + "';");
            builder.AppendLine("\tvar esptabkey={showLoader:function(){$('#divMainLoader').css('display','none')},removeLoader:function(){$('#divMainLoader').css('display','none')},buildTree:function(){$('.functree li').each(function(){if($(this).is(':has(ul)')){$(this).addClass('collapse')}if($(this).next().is('li')||$(this).next().is('ul')){$(this).css({borderLeft:'dashed 1px #dedede'})}});$('li.collapse>span').click(function(){$(this).next('ul').slideToggle('fast',function(){if($(this).parent().hasClass('collapse')){$(this).parent().removeClass('collapse').addClass('expand')}else{$(this).parent().removeClass('expand').addClass('collapse')}})});$('p.tabclick').css({'cursor':'pointer'}).hover(function(){$(this).css({'color':'#3de','text-decoration':'none'})},function(){$(this).css({'color':'#000','text-decoration':'none'})}).click(function(){var dataLink=$(this).attr('dataLink')+\"&freshid=\"+Math.random();$.fn.jerichoTab.addTab({tabFirer:$(this),title:$(this).text(),closeable:true,iconImg:$(this).attr('iconImg'),data:{dataType:$(this).attr('dataType'),dataLink:dataLink}}).showLoader().loadData()})},buildTabpanel:function(){$.fn.initJerichoTab({renderTo:'.divRight',uniqueId:'myJerichoTab',contentCss:{'height':$('.divRight').height()-40},tabs:[{closeable:false,iconImg:'',title:tabtitle,data:{dataType:'iframe',dataLink:tabdataLink}}],activeTabIndex:0,loadOnce:true})}}");
            builder.AppendLine("	$().ready(function() {");
            // Sizes the right panel to w-175 to leave room for the left column; with a 1200x800
            // window, w=1180 and h=705, giving .divRight 1005 wide, #centerleft 695, #centerhidden
            // 705, #srcolcontent 530 and #modelleftcontent 660.
            builder.AppendLine("		d1=new Date().getTime();esptabkey.showLoader();var w=$(window).width()-20;var h=$(window).height()-95;$('.divRight').css({width:w-175,height:h});$('#centerleft').css({height:h-10});$('#centerhidden').css({height:h});$('#srcolcontent').css({height:h-175});$('#modelleftcontent').css({height:h-45});");
            JsStr = "sdmenuvol();esptabkey.buildTree();esptabkey.buildTabpanel();esptabkey.removeLoader();";
            builder.AppendLine("		$('#firefoxuser').html(($.browser.mozilla ? 'yes, your browser is Firefox' : 'oh, you are not using Firefox?'));" + "$('#ieuser').html(($.browser.msie ? 'yes, your browser is Internet Explorer' : 'oh, you are not using Internet Explorer?')); " + JsStr);
            builder.AppendLine("\t\t$(\"#clickmenubotton li span\").click(function(){$(this).addClass(\"bgmenuhove2\");$(this).parent().find(\"ul.subnav\").slideDown('fast').show();$(this).parent().hover(function(){},function(){$(this).parent().find(\"ul.subnav\").fadeOut('fast');$(this).parent().find(\"span\").removeClass(\"bgmenuhove2\")})});$(\".srcolcontent\").jscroll({W:\"15px\",BgUrl:\"url(images/s_bg.gif)\",Bg:\"right 0 repeat-y\",Bar:{Bd:{Out:\"#bcbcbc\",Hover:\"#ccc\"},Bg:{Out:\"-45px 0 repeat-y\",Hover:\"-58px 0 repeat-y\",Focus:\"-71px 0 repeat-y\"}},Btn:{btn:true,uBg:{Out:\"0 0\",Hover:\"-15px 0\",Focus:\"-30px 0\"},dBg:{Out:\"0 -15px\",Hover:\"-15px -15px\",Focus:\"-30px -15px\"}},Fn:function(){}});$(\"#centerhidden\").toggle(function(){scrolclear()},function(){scrolopen()});");
            builder.AppendLine("	})");
            builder.AppendLine();
            // scrolclear hides the left column through the centerleftnone class and widens
            // .divRight to w, and scrolopen reverses both (width w-175); the #centerhidden toggle
            // calls them alternately, and sizewindow picks the width by whether #centerleft
            // computes to display none.
            builder.AppendLine("	function scrolclear(){var w=$(window).width()-20;$(\"#centerleft\").addClass(\"centerleftnone\");$(\"#lefthidden\").addClass(\"bottonlefthover2\");$('.divRight').css({width:w})}function scrolopen(){var w=$(window).width()-20;var w2=w-175;$(\"#centerleft\").removeClass(\"centerleftnone\");$(\"#lefthidden\").removeClass(\"bottonlefthover2\");$('.divRight').css({width:w2})}function sizewindow(){var w=$(window).width()-20;var h=$(window).height()-95;var lefttype=$(\"#centerleft\").css('display');if(lefttype=='none'){$('.divRight').css({width:w,height:h})}else{$('.divRight').css({width:w-175,height:h})}$('#centerleft').css({height:h-10});$('#centerhidden').css({height:h});$('#srcolcontent').css({height:h-175});$('#modelleftcontent').css({height:h-45});$('#jerichotab_contentholder').css({height:h-40});$('.jerichotabiframeclass').css({height:h-40})}");
            builder.AppendLine("\tvar resizewindow= null;");
            builder.AppendLine("	window.onresize = function(){");
            builder.AppendLine("		var h = $(window).height();");
            builder.AppendLine("		if(resizewindow!=h){");
            builder.AppendLine("			sizewindow();");
            builder.AppendLine("			resizewindow=h;");
            builder.AppendLine("		}");
            builder.AppendLine("	}");
            builder.AppendLine("	function locationout(){");
            builder.AppendLine("		window.location.replace('Logout.aspx');");
            builder.AppendLine("	}");
            builder.AppendLine("	document.oncontextmenu=new Function('event.returnValue=false;');");
            builder.AppendLine("	document.onselectstart=new Function('event.returnValue=false;');");
            builder.AppendLine("</script>");
            this.Literal1.Text = builder.ToString();

            builder = new StringBuilder();
            // The inline 380px height applies only until the ready handler sets #centerleft to
            // h-10.
            builder.AppendLine("<div class=\"centerleft\" style=\"height: 380px;\" id=\"centerleft\">");
            System.Web.UI.Page page = new System.Web.UI.Page();
            // TabBotton.ascx must expose a public property named loadfun; otherwise GetProperty
            // returns null and the SetValue call throws.
            System.Web.UI.UserControl uc = (System.Web.UI.UserControl)LoadControl("Control/TabBotton.ascx");
            Type t = uc.GetType();
            System.Reflection.PropertyInfo pi = t.GetProperty("loadfun");
            pi.SetValue(uc, loadfun, null);
            page.Controls.Add(uc);
            System.IO.StringWriter sw = new System.IO.StringWriter();
            // Executes the temporary Page holding only the control and captures its HTML in sw;
            // false means the current Form and QueryString collections are not preserved for that
            // execution.
            Server.Execute(page, sw, false);
            builder.AppendLine(sw.ToString());
            builder.AppendLine("</div>");
            builder.AppendLine("<div class=\"splitline\" id=\"centerhidden\">");
            builder.AppendLine("	<div class=\"lefthidden bottonlefthover\" id=\"lefthidden\"></div>");
            builder.AppendLine("</div>");
            builder.AppendLine("<div class=\"centerright\">");
            builder.AppendLine("	<div class=\"divRight\"></div>");
            builder.AppendLine("	<div class=\"ajaxloading\" id=\"divMainLoader\">正在加载中，请稍等...</div>");
            builder.AppendLine("	<b id=\"firefoxuser\" style=\"display:none\"></b>");
            builder.AppendLine("	<b id=\"ieuser\" style=\"display:none\"></b>");
            builder.AppendLine("</div>");

            this.Literal2.Text = builder.ToString();

        }
    }
    /// <summary>
    /// Language switch endpoint: stores the lng request value in GALVATRACommon.Lng and returns the
    /// browser to the page it came from.
    /// </summary>
    public class LanguageChange : AdminPage
    {
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            //获取语言
            string lng = GALVATRAPage.GetString("lng");
            string refererurl = UrlOper.GetRefererUrl(); 
            // Set before the redirect because Response.Redirect(string) ends the response, so
            // later lines would not run.
            GALVATRACommon.Lng = lng;
            Response.Redirect(refererurl);
        }
    }
}
