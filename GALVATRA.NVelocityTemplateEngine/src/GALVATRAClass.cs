/*
 * Turns cached site data into the small view objects and tables that page templates read: menus,
 * link lists, instant-messenger contact buttons, category and topic lists, document lists and
 * download details. Almost every method follows the same path: it builds a key from "/GALVATRA/",
 * the instance's language code, the method name and its arguments, and asks the shared cache for
 * it. On a miss it queries the model classes or the database, maps the rows into m_ objects and
 * stores the result. The instance holds only the language and a config reader, so it must be
 * constructed with the language before any call. The "S" menu methods also read the request query
 * on every call to mark the entry for the page being shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using GALVATRA.Model;
using GALVATRA.Config;
using GALVATRA.Web;
using RALDENO.Common;
using MySoft.Data;
using MySoft;

namespace GALVATRA.NVelocityTemplateEngine
{
    public class GALVATRAClass
    {
        /// <summary>
        /// Config reader for site switches. isimcall() and callstyle() drive the contact markup,
        /// and GetValName("member_menu") and GetValName("enquiry_menu") decide whether member and
        /// enquiry entries appear. The contact methods check isimcall() before the cache, so
        /// turning messaging off takes effect at once. The menu switches are read only when a list
        /// is built, so a cached list keeps the entries it was built with.
        /// </summary>
        public GALVATRAConfig Cms = new GALVATRAConfig();

        /// <summary>
        /// Language code of this instance. It forms the second segment of every cache key and is
        /// compared with the lng column of every record that is filtered, so instances for
        /// different languages never share cached entries or data.
        /// </summary>
        string lngs = "cn";

        /// <summary>
        /// The given code replaces the default "cn" for every later call, and no method changes it
        /// afterwards. Passing the same code as the data's lng column is what makes the filters
        /// below return rows.
        /// </summary>
        public GALVATRAClass(string lng)
        {
            lngs = lng;
        }

        /// <summary>
        /// 获取语言包
        /// </summary>
        /// <returns></returns>
        public string GetLangStr(string keycode)
        {
            // Language strings are cached one key at a time. For lng "en" and keycode "hometitle"
            // the key is "/GALVATRA/en/hometitle". Only on a miss is the language pack asked, and
            // its answer is stored as is. The result is cast back to string, so the pack lookup is
            // expected to return a string.
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/" + keycode;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRALngPack well = new GALVATRALngPack();
                objModel = well.GetLangStr(lngs, keycode);
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (string)objModel;
        }

        /// <summary>
        /// 搜索链接
        /// </summary>
        /// <returns></returns>
        public List<m_Search> GetSearch(int Mid, int Tid)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/Search" + Mid + Tid;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                // No lookup happens here. The single-item list just carries the language and the
                // two ids into the template, which builds the search form from them. It is cached
                // under a key made from Mid and Tid written one after the other.
                List<m_Search> list = new List<m_Search>();
                m_Search model = new m_Search();
                model.Lngs = lngs;
                model.Mid = Mid;
                model.Tid = Tid;
                list.Add(model);
                objModel = list;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_Search>)objModel;
        }

        /// <summary>
        /// 获取友情链接
        /// </summary>
        /// <param name="ClassId"></param>
        /// <param name="num"></param>
        /// <param name="ShowType"></param>
        /// <returns></returns>
        public List<m_FriendLink> GetFriendLink(int ClassId, int num,int ShowType)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/Friendlink" + ClassId+num+ShowType;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                List<m_FriendLink> list = new List<m_FriendLink>();
                m_FriendLink model = null;
                // Picks adverts in group ClassId for this language that have isclass 1 and the
                // requested adtype, keeping the order GetAll returns, and takes at most num of them.
                // Each record's title, url and filename become the link's Name, Url and Pic.
                var llist = new GALVATRAAdvert().GetAll().FindAll(p => p.atid == ClassId && p.lng == lngs&&p.isclass==1 && p.adtype == ShowType).Take(num);
                foreach (var amodel in llist)
                {
                    model = new m_FriendLink();
                    model.Name = amodel.title;
                    model.Url = amodel.url;
                    model.Pic = amodel.filename;
                    list.Add(model);
                }
                objModel = list;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_FriendLink>)objModel;
        }

        public string GetQQContactJsCss
        {
            get
            {
                // A value of "0" from isimcall() returns an empty string before the cache is
                // touched. Any other value goes on to build or fetch the markup, so templates can
                // embed this property without checking the switch themselves.
                if (Cms.isimcall() == "0")
                    return string.Empty;

                GALVATRACache cache = GALVATRACache.GetCacheService();
                string cacheKey = "/GALVATRA/" + lngs + "/qq/QQContactJsCss";
                object objModel = cache.RetrieveObject(cacheKey);
                if (objModel == null)
                {
                    string style = Cms.callstyle();
                    string cstyle = string.Empty;
                    // Maps the configured style to a stylesheet name: "1" gives sky, "2" green,
                    // "3" purple. Any other value leaves the name empty, so the link points at a
                    // file named just ".css" in the same folder. For example, callstyle "2"
                    // produces a link ending in "public/plug/im/green.css".
                    switch (style)
                    {
                        case "1":
                            cstyle = "sky";
                            break;
                        case "2":
                            cstyle = "green";
                            break;
                        case "3":
                            cstyle = "purple";
                            break;
                        default:
                            cstyle = string.Empty;
                            break;
                    }
                    // Both the script and the stylesheet paths are prefixed with
                    // BaseConfigs.InstallDir, so the site can run under a sub-folder. The markup
                    // is cached once per language; a later change to callstyle is not seen until
                    // that entry leaves the cache.
                    objModel = "<script type=\"text/javascript\" src=\""
                        + BaseConfigs.InstallDir + "js/float.js\"></script><link href=\""
                        + BaseConfigs.InstallDir + "public/plug/im/" + cstyle
                        + ".css\" rel=\"stylesheet\" type=\"text/css\" />";
                    cache.AddObject(cacheKey, objModel, 0);
                }
                return (string)objModel;
            }
        }

        /// <summary>
        /// 获取QQ
        /// </summary>
        /// <returns></returns>
        public List<m_qq> GetQQContact(int sort)
        {
            // Returns null, not an empty list, when messaging is switched off, so templates must
            // test for null before looping.
            if (Cms.isimcall() == "0")
                return null;

            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/qq/QQContact";
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                // Only contact records for this language with isclass 1 are used. The cache key
                // does not include sort, so the order built by the first call is the one later
                // calls receive.
                var list = new GALVATRACalling().GetAll().FindAll(p => p.lng == lngs && p.isclass == 1);

                // A sort value of 1 orders by cid descending. Every other value, including 0,
                // falls to the default branch and orders by cid ascending.
                switch (sort)
                {
                    default:
                        list = list.Sort(new SortComparer<calling>(new SortProperty("cid").Asc));
                        break;
                    case 1:
                        list = list.Sort(new SortComparer<calling>(new SortProperty("cid").Desc));
                        break;
                }

                m_qq model = null;
                List<m_qq> llist = new List<m_qq>();
                string code;
                foreach (var membmodel in list)
                {
                    code = string.Empty;
                    // Converts each record into ready-to-print HTML according to its type. The
                    // record's code is used as the account id, and style selects the image
                    // variant. Types outside 1 to 5 leave code empty, but the entry is still added
                    // with its name.
                    switch (membmodel.type)
                    {
                        // Type 1 stores hand-written markup, which is passed through unchanged.
                        case 1:
                            code = membmodel.code;
                            break;
                        // Type 2 wraps an online-status image in a chat link. Both URLs carry the
                        // account code as uid and the record's style as the s parameter, so the
                        // image shown depends on style.
                        case 2:
                            code = "<a target=\"_blank\" href=\"http://amos.im.alisoft.com/msg.aw?v=2&uid=" +
                                membmodel.code + "&site=cntaobao&s=" + membmodel.style +
                                "&charset=utf-8\" ><img border=\"0\" " +
                                "src=\"http://amos.im.alisoft.com/online.aw?v=2&uid=" + membmodel.code +
                                "&site=cntaobao&s=" + membmodel.style + "&charset=utf-8\"/></a>";
                            break;
                        // Type 3 builds a call link with a status image. Style 1 to 4 each pick a
                        // different image variant; 2 and 4 also force a width of 110. Style 3
                        // additionally prints the account code as text. A style of 0, a negative
                        // style or any style above 4 leaves code empty.
                        case 3:
                            if (membmodel.style > 0)
                            {
                                switch (membmodel.style)
                                {
                                    case 1:
                                        code = "<a href=\"skype:" + membmodel.code + "?call\"><img src=\"http://mystatus.skype.com/smallclassic/" + membmodel.code + "\"/></a>";
                                        break;
                                    case 2:
                                        code = "<a href=\"skype:" + membmodel.code + "?call\"><img src=\"http://mystatus.skype.com/bigclassic/" + membmodel.code + "\" width=\"110\"/></a>";
                                        break;
                                    case 3:
                                        code = "<a href=\"skype:" + membmodel.code + "?call\"><img src=\"http://mystatus.skype.com/mediumicon/" + membmodel.code + "\" />" + membmodel.code + "</a>";
                                        break;
                                    case 4:
                                        code = "<a href=\"skype:" + membmodel.code + "?call\"><img src=\"http://mystatus.skype.com/balloon/" + membmodel.code + "\"  width=\"110\"/></a>";
                                        break;
                                }
                            }
                            break;
                        // Type 4 links to a web conversation page for the account and shows a
                        // local icon named after style. For example, style 5 loads
                        // public/plug/im/msn_icon/5.gif from the site root.
                        case 4:
                            code = "<a target=\"_blank\" href=\"http://settings.messenger.live.com/Conversation/IMMe.aspx?invitee=" + membmodel.code +
                                "@apps.messenger.live.com&mkt=zh-cn\"><img style=\"border-style: none;\" " +
                                "src=\"/public/plug/im/msn_icon/" + membmodel.style + ".gif\"/></a>";
                            break;
                        // Type 5 follows the same pattern as type 2 with a different host: the
                        // account code is the uid, and style is passed as s to the status image.
                        case 5:
                            code = "<a target=\"_blank\" href=\"http://amos1.sh1.china.alibaba.com/msg.atc?" +
                                    "v=1&uid=" + membmodel.code + "\"><img border=\"0\" " +
                                    "src=\"http://amos1.sh1.china.alibaba.com/online.atc?v=1&uid=" +
                                    membmodel.code + "&s=" + membmodel.style + "\"></a>";
                            break;
                    }
                    model = new m_qq();
                    model.Name = membmodel.name;
                    model.Code = code;
                    llist.Add(model);
                    // The list is stored in the cache inside the loop, so it is re-added after
                    // each entry and the last store holds the complete list. When no record
                    // matches, the loop never runs, objModel stays null, nothing is cached and the
                    // method returns null.
                    objModel = llist;
                    cache.AddObject(cacheKey, objModel, 0);
                }
            }

            return (List<m_qq>)objModel;
        }

        /// <summary>
        /// 获取菜单链接（底部）
        /// </summary>
        /// <param name="IsHome">IsHome ，IsHome代表首页不显示，不是IsHome代表首页显示</param>
        /// <returns></returns>
        public List<m_menulink> GetMenuLinkB(int IsHome)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/MenuLinkB";
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRATypeList galvatra = new GALVATRATypeList();
                // The footer menu takes top-level categories (upid 0) of this language whose
                // isaccessory is 1, in the order GetAll returns them. The cache key does not
                // include IsHome, so whichever value the first call passes decides whether the
                // cached list starts with a home link.
                var list = galvatra.GetAll().FindAll(p => p.lng == lngs && p.upid == 0 && p.isaccessory == 1);
                List<m_menulink> llist = new List<m_menulink>();
                m_menulink model = null;

                // An IsHome of 0 puts a home link, titled from the "hometitle" language string, at
                // the front of the list. Any other value leaves it out.
                if (IsHome == 0)
                {
                    model = new m_menulink();
                    model.Url = UrlLinkHelp.GetHomeLink(lngs);
                    GALVATRALngPack well = new GALVATRALngPack();
                    model.Name = well.GetLangStr(lngs, "hometitle");
                    llist.Add(model);
                }
                foreach (var tlist in list)
                {
                    model = new m_menulink();
                    string llink = string.Empty;
                    // A styleid of 3 marks a category that points elsewhere, so its stored typeurl
                    // is used as given. Every other category gets a generated list link built from
                    // its tid and the language.
                    if (tlist.styleid == 3)
                    {
                        llink = tlist.typeurl;
                    }
                    else
                    {
                        llink = UrlLinkHelp.GetTypeListLink(tlist.tid, lngs);
                    }
                    model.Url = llink;
                    model.Name = tlist.typename;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }

            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取菜单链接
        /// </summary>
        /// <param name="IsHome">IsHome ，IsHome代表首页不显示，不是IsHome代表首页显示</param>
        /// <returns></returns>
        public List<m_menulink> GetMenuClass(int IsHome)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetMenuClass";
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRATypeList galvatra = new GALVATRATypeList();
                // The main menu is built in a fixed order: optional home link, top-level
                // categories with ismenu 1, forum boards with ismenu 1, vote groups with ismenu 1,
                // then the member and enquiry links when their switches are "1". Templates get
                // that order back unchanged. Like the footer menu, the key does not include
                // IsHome.
                var templist = galvatra.GetAll().FindAll(p => p.lng == lngs && p.upid == 0 && p.ismenu == 1);
                List<m_menulink> llist = new List<m_menulink>();
                m_menulink model = null;

                if (IsHome == 0)
                {
                    model = new m_menulink();
                    model.Url = UrlLinkHelp.GetHomeLink(lngs);
                    GALVATRALngPack well = new GALVATRALngPack();
                    model.Name = well.GetLangStr(lngs, "hometitle");
                    llist.Add(model);
                }
                foreach (var tlist in templist)
                {
                    model = new m_menulink();
                    string sturl = string.Empty;
                    if (tlist.styleid == 3)
                    {
                        sturl = tlist.typeurl;
                    }
                    else
                    {
                        sturl = UrlLinkHelp.GetTypeListLink(tlist.tid, lngs);
                    }
                    model.Url = sturl;
                    model.Name = tlist.typename;
                    llist.Add(model);
                }

                // Forum boards are not limited to top level: every board of this language flagged
                // ismenu is added, each linking to its forum page by btid.
                var templist2 = new GALVATRABbsTypeList().GetAll().FindAll(p => p.lng == lngs && p.ismenu == 1);

                foreach (var tlist in templist2)
                {
                    model = new m_menulink();
                    string sturl = sturl = UrlLinkHelp.GetForumLink(tlist.btid, lngs);
                    model.Url = sturl;
                    model.Name = tlist.typename;
                    llist.Add(model);
                }

                // Vote groups are added the same way, each linking by vtid to its vote page.
                var templist3 = new GALVATRAVoteTypeList().GetAll().FindAll(p => p.lng == lngs && p.ismenu == 1);

                foreach (var tlist in templist3)
                {
                    model = new m_menulink();
                    string sturl = sturl = UrlLinkHelp.GetVoteLink(tlist.vtid, lngs);
                    model.Url = sturl;
                    model.Name = tlist.typename;
                    llist.Add(model);
                }

                // The member entry always links to the login page and takes its title from
                // "membertitle". It is added only when the member_menu setting is exactly "1".
                if (Cms.GetValName("member_menu") == "1")
                {
                    model = new m_menulink();
                    string sturl = string.Empty;
                    sturl = UrlLinkHelp.GetMemberLoginLink(lngs);
                    model.Url = sturl;
                    GALVATRALngPack well = new GALVATRALngPack();
                    model.Name = well.GetLangStr(lngs, "membertitle");
                    llist.Add(model);
                }

                // The enquiry entry links to the enquiry list and is shown only when enquiry_menu
                // is exactly "1". Because the whole list is cached, toggling either setting
                // affects only lists built afterwards.
                if (Cms.GetValName("enquiry_menu") == "1")
                {
                    model = new m_menulink();
                    string sturl = sturl = UrlLinkHelp.GetEnquryListLink(lngs);
                    model.Url = sturl;
                    GALVATRALngPack well = new GALVATRALngPack();
                    model.Name = well.GetLangStr(lngs, "enquirytitle");
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }

            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <returns></returns>
        public List<m_menulink> GetMenuLink(string ChannelType)
        {
            // With no class id this resolves through the two-argument overload to classId 0 and an
            // empty recommend string. That suits home, enquiry and member (login) entries, which
            // need no id.
            return GetMenuLink(ChannelType, 0);
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <param name="ClassId">栏目ID</param>
        /// <returns></returns>
        public List<m_menulink> GetMenuLink(string ChannelType, int classId)
        {
            return GetMenuLink(ChannelType, classId, "");
        }

        public List<m_menulink> GetMenuLink(string ChannelType, int classId, string strRecommend)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // The result is always a one-element list, so templates can loop over it as over other
            // menus. The key joins ChannelType as passed (not lower-cased), classId and
            // strRecommend. For example, ("article", 12, "5") in language "cn" is cached as
            // "/GALVATRA/cn/GetMenuLinkarticle125".
            string cacheKey = "/GALVATRA/" + lngs + "/GetMenuLink" + ChannelType + classId + strRecommend;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                m_menulink model = null;
                string link;
                GALVATRALngPack well = new GALVATRALngPack();
                List<m_menulink> llist = new List<m_menulink>();
                // ChannelType is lower-cased before matching, so it must not be null. Any value
                // not listed below leaves model null, and the list then holds a single null entry.
                switch (ChannelType.ToLower())
                {
                    case "home":
                        model = new m_menulink();
                        link = UrlLinkHelp.GetHomeLink(lngs);
                        model.Url = link;
                        model.Name = well.GetLangStr(lngs, "hometitle");
                        break;
                    case "article":
                        GALVATRATypeList company = new GALVATRATypeList();
                        // The article category must belong to this language and have tid equal to
                        // classId. If none matches, model stays null and a list holding one null
                        // entry is cached for that key.
                        var tmodel = company.GetAll().Find(p => p.lng == lngs && p.tid == classId);
                        if (tmodel != null)
                        {
                            // A styleid of 3 uses the category's own typeurl. Otherwise the list
                            // link is built from "article", the language, the id and the recommend
                            // filter, so a non-empty strRecommend gives a filtered list link.
                            link = tmodel.styleid == 3 ? tmodel.typeurl : UrlLinkHelp.GetArticleListLink(ChannelType.ToLower(), lngs, classId, strRecommend);
                            model = new m_menulink();
                            model.Url = link;
                            model.Name = tmodel.typename;
                            model.OtherName = tmodel.othertypename;
                            // The picture path is the configured install path followed by the
                            // stored typepic, so typepic is expected to be relative to the install
                            // root.
                            model.pic = BaseConfigs.GetBaseConfig().InstallPath + tmodel.typepic;
                            model.id = tmodel.tid;
                        }
                        break;
                    case "form":
                        GALVATRAFormGroup comclass = new GALVATRAFormGroup();
                        var fmodel = comclass.GetModel(classId);
                        if (fmodel != null)
                        {
                            link = UrlLinkHelp.GetFormListLink(ChannelType.ToLower(), lngs, classId);
                            model = new m_menulink();
                            model.Url = link;
                            model.Name = fmodel.formgroupname;
                        }
                        break;
                    case "forum":
                        var bllBbsTypeList = new GALVATRABbsTypeList();
                        var bmodel = bllBbsTypeList.GetModel(classId);
                        if (bmodel != null)
                        {
                            model = new m_menulink();
                            link = UrlLinkHelp.GetForumListLink(ChannelType.ToLower(), lngs, classId);
                            model.Url = link;
                            model.Name = bmodel.typename;
                            model.id = bmodel.btid;
                        }
                        break;
                    case "vote":
                        var bllVoteTypeList = new GALVATRAVoteTypeList();
                        var vmodel = bllVoteTypeList.GetModel(classId);
                        if (vmodel != null)
                        {
                            link = UrlLinkHelp.GetVoteLink(classId, lngs);
                            model = new m_menulink();
                            model.Url = link;
                            model.Name = vmodel.typename;
                        }
                        break;
                    case "enquiry":
                        model = new m_menulink();
                        model.Url = UrlLinkHelp.GetEnquryListLink(lngs);
                        model.Name = well.GetLangStr(lngs, "enquirytitle");
                        break;
                    case "member":
                        model = new m_menulink();
                        // For member, classId chooses the target: 0 gives the login page, titled
                        // "memberlogintitle", and 1 gives the member centre, titled "membertitle".
                        // Any other id leaves an entry with neither Url nor Name.
                        switch (classId)
                        {
                            case 0:
                                {
                                    model.Url = UrlLinkHelp.GetMemberLoginLink(lngs);
                                    model.Name = well.GetLangStr(lngs, "memberlogintitle");
                                    break;
                                }
                            case 1:
                                model.Url = UrlLinkHelp.GetMemberCenterLink(lngs);
                                model.Name = well.GetLangStr(lngs, "membertitle");
                                break;
                        }
                        break;
                }
                // Whatever the switch produced is added as is, including null when the type or
                // record was not found.
                llist.Add(model);

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <returns></returns>
        public List<m_menulink> GetMenuLinkS(string ChannelType)
        {
            return GetMenuLinkS(ChannelType, 0);
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <param name="ClassId">栏目ID</param>
        /// <returns></returns>
        public List<m_menulink> GetMenuLinkS(string ChannelType, int classId)
        {
            return GetMenuLinkS(ChannelType, classId, "");
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <param name="ClassId">栏目ID</param>
        /// <returns></returns>
        public List<m_menulink> GetMenuLinkS(string ChannelType, int classId, string strRecommend)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetMenuLinkS" + ChannelType + classId + strRecommend;
            object objModel = cache.RetrieveObject(cacheKey);
            // The "ac" query value names the kind of page being shown. It is read before the cache
            // check because the marking loop below needs it on every call, including cache hits.
            string callopenPage = UrlOper.GetString("ac");
            if (objModel == null)
            {
                m_menulink model = null;

                string link;
                GALVATRALngPack well = new GALVATRALngPack();
                List<m_menulink> llist = new List<m_menulink>();
                switch (ChannelType.ToLower())
                {
                    case "home":
                        link = UrlLinkHelp.GetHomeLink(lngs);
                        model = new m_menulink();
                        model.Url = link;
                        model.Name = well.GetLangStr(lngs, "hometitle");
                        break;
                    case "article":
                        GALVATRATypeList company = new GALVATRATypeList();
                        var tmodel = company.GetAll().Find(p => p.lng == lngs && p.tid == classId);
                        model = new m_menulink();
                        // An article entry gets a Url and Name only if the category exists and has
                        // ismenu 1. Otherwise an empty entry is still returned, so the slot is
                        // present but has no link or text.
                        if (tmodel != null && tmodel.ismenu == 1)
                        {
                            link = tmodel.styleid == 3 ? tmodel.typeurl : UrlLinkHelp.GetArticleListLink(ChannelType.ToLower(), lngs, classId, strRecommend);
                            model.Url = link;
                            // A recommend value that converts to a non-zero number names the entry
                            // after the document label with that id, falling back to the category
                            // name when no label exists. A value of 0 keeps the category name.
                            var intTSrt = TypeCon.StrToInt(strRecommend);
                            if (intTSrt == 0)
                            {
                                model.Name = tmodel.typename;
                            }
                            else
                            {
                                var labelmodel = new GALVATRADocumentLabel().GetModel(intTSrt);
                                if (labelmodel != null)
                                    model.Name = labelmodel.labelname;
                                else
                                    model.Name = tmodel.typename;
                            }
                            model.OtherName = tmodel.othertypename;
                        }
                        break;
                    case "forum":
                        var bllBbsTypeList = new GALVATRABbsTypeList();
                        var bmodel = bllBbsTypeList.GetModel(classId);
                        model = new m_menulink();
                        if (bmodel != null && bmodel.ismenu == 1)
                        {
                            link = UrlLinkHelp.GetForumListLink(ChannelType.ToLower(), lngs, classId);
                            model.Url = link;
                            model.Name = bmodel.typename;
                        }
                        // The current flag set here during the build is overwritten by the marking
                        // loop below in the same call, so that loop is what decides it.
                        if (callopenPage == "forum" && UrlOper.GetInt("btid") == classId)
                        {
                            model.current = 1;
                        }
                        else
                        {
                            model.current = 0;
                        }
                        break;
                    case "vote":
                        var bllVoteTypeList = new GALVATRAVoteTypeList();
                        var vmodel = bllVoteTypeList.GetModel(classId);
                        model = new m_menulink();
                        if (vmodel != null && vmodel.ismenu == 1)
                        {
                            link = UrlLinkHelp.GetVoteLink(classId, lngs);
                            model.Url = link;
                            model.Name = vmodel.typename;
                        }
                        if (callopenPage == "vote" && UrlOper.GetInt("vtid") == classId)
                        {
                            model.current = 1;
                        }
                        else
                        {
                            model.current = 0;
                        }
                        break;
                    case "enquiry":
                        model = new m_menulink();
                        if (Cms.GetValName("enquiry_menu") == "1")
                        {
                            model.Url = UrlLinkHelp.GetEnquryListLink(lngs);
                            model.Name = well.GetLangStr(lngs, "enquirytitle");
                        }
                        if (callopenPage == "enquiry")
                        {
                            model.current = 1;
                        }
                        else
                        {
                            model.current = 0;
                        }
                        break;
                    case "member":
                        // With member_menu not "1", the entry stays empty, as the enquiry entry does.
                        model = new m_menulink();
                        if (Cms.GetValName("member_menu") == "1")
                        {
                            switch (classId)
                            {
                                case 0:
                                    {
                                        model.Url = UrlLinkHelp.GetMemberLoginLink(lngs);
                                        model.Name = well.GetLangStr(lngs, "memberlogintitle");
                                        break;
                                    }
                                case 1:
                                    model.Url = UrlLinkHelp.GetMemberCenterLink(lngs);
                                    model.Name = well.GetLangStr(lngs, "membertitle");
                                    break;
                            }
                            if (callopenPage == "member")
                            {
                                model.current = 1;
                            }
                            else
                            {
                                model.current = 0;
                            }
                        }
                        break;
                }
                llist.Add(model);

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            // Second phase: it runs on every call, including cache hits, and marks with current 1
            // the entry matching the page being shown. The flag is written onto the cached objects
            // themselves and the new list holds those same instances, so every caller of this
            // cache entry sees the value from the latest request.
            List<m_menulink> llist2 = new List<m_menulink>();
            foreach (m_menulink tmodel in (List<m_menulink>)objModel)
            {
                switch (ChannelType.ToLower())
                {
                    // Home is current only when "ac" is missing or empty, that is, on the home
                    // page itself.
                    case "home":
                        if (ExpandUtility.StrIsNullOrEmpty(callopenPage))
                            tmodel.current = 1;
                        else
                            tmodel.current = 0;
                        break;
                    case "article":
                        // An article entry can only be current when some "ac" is present.
                        // Otherwise it is reset to 0.
                        if (!ExpandUtility.StrIsNullOrEmpty(callopenPage))
                        {
                            // The category being shown comes from "tid". Without it, the category
                            // of the document in "did" is used instead. If neither is available,
                            // tid stays 0.
                            int tid = UrlOper.GetInt("tid", 0);
                            if (tid == 0)
                            {
                                int did = UrlOper.GetInt("did", 0);
                                var dmodel = new GALVATRADocument().GetModel(did);
                                if (dmodel != null && dmodel.tid != null)
                                {
                                    tid = dmodel.tid.Value;
                                }
                            }
                            // strParent lists the category and its parents as comma-separated ids.
                            // It is wrapped in commas before the test so ids match whole. For
                            // example, with strParent "1,13", classId 13 matches ",13,", but
                            // classId 3 does not match inside "13".
                            string strParent = new GALVATRATypeList().GetParentStr(tid, true);
                            string recommend = UrlOper.GetString("recommend");
                            if (callopenPage == "article" && ("," + strParent + ",").Contains("," + classId + ","))
                            {
                                // Inside the right branch, both recommend values empty or both
                                // equal give current 1. For example, strRecommend "5" is current
                                // on a page with recommend=5 but not on a page with no recommend
                                // value.
                                if (ExpandUtility.StrIsNullOrEmpty(recommend) && ExpandUtility.StrIsNullOrEmpty(strRecommend))
                                {
                                    tmodel.current = 1;
                                }
                                else if (strRecommend == recommend)
                                {
                                    tmodel.current = 1;
                                }
                                else
                                {
                                    tmodel.current = 0;
                                }
                            }
                            else
                            {
                                tmodel.current = 0;
                            }
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "forum":
                        if (callopenPage == "forum" && UrlOper.GetInt("btid") == classId)
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "vote":
                        if (callopenPage == "vote" && UrlOper.GetInt("vtid") == classId)
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "enquiry":
                        if (callopenPage == "enquiry")
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "member":
                        if (callopenPage == "member")
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                }
                llist2.Add(tmodel);
            }
            return llist2;
        }


        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <returns></returns>
        public List<m_menulink> GetWapMenuLink(string ChannelType)
        {
            return GetWapMenuLink(ChannelType, 0);
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <param name="ClassId">栏目ID</param>
        /// <returns></returns>
        public List<m_menulink> GetWapMenuLink(string ChannelType, int classId)
        {
            return GetWapMenuLink(ChannelType, classId, "");
        }

        public List<m_menulink> GetWapMenuLink(string ChannelType, int classId, string strRecommend)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetWapMenuLink" + ChannelType + classId + strRecommend;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                m_menulink model = null;

                string link;
                GALVATRALngPack well = new GALVATRALngPack();
                List<m_menulink> llist = new List<m_menulink>();
                switch (ChannelType.ToLower())
                {
                    case "home":
                        model = new m_menulink();
                        link = UrlLinkHelp.GetWapHomeLink(lngs);
                        model.Url = link;
                        model.Name = well.GetLangStr(lngs, "hometitle");
                        break;
                    case "article":
                        GALVATRATypeList company = new GALVATRATypeList();
                        // The mobile version only shows categories with iswap 1. A category
                        // without it leaves model null, and a list with a single null is returned.
                        var tmodel = company.GetAll().Find(p => p.lng == lngs && p.tid == classId && p.iswap == 1);
                        if (tmodel != null)
                        {
                            // Uses the mobile list link builder and, for styleid 3, the category's
                            // own typeurl. Unlike the desktop version, no id is set on the entry.
                            link = tmodel.styleid == 3 ? tmodel.typeurl : UrlLinkHelp.GetWapArticleListLink(ChannelType.ToLower(), lngs, classId, strRecommend);
                            model = new m_menulink();
                            model.Url = link;
                            model.Name = tmodel.typename;
                            model.OtherName = tmodel.othertypename;
                            model.pic = BaseConfigs.GetBaseConfig().InstallPath + tmodel.typepic;
                        }
                        break;
                    case "form":
                        GALVATRAFormGroup comclass = new GALVATRAFormGroup();
                        var fmodel = comclass.GetModel(classId);
                        if (fmodel != null)
                        {
                            link = UrlLinkHelp.GetWapFormListLink(ChannelType.ToLower(), lngs, classId);
                            model = new m_menulink();
                            model.Url = link;
                            model.Name = fmodel.formgroupname;
                        }
                        break;
                    case "forum":
                        var bllBbsTypeList = new GALVATRABbsTypeList();
                        var bmodel = bllBbsTypeList.GetModel(classId);
                        if (bmodel != null)
                        {
                            model = new m_menulink();
                            link = UrlLinkHelp.GetWapForumListLink(ChannelType.ToLower(), lngs, classId);
                            model.Url = link;
                            model.Name = bmodel.typename;
                        }
                        break;
                    case "vote":
                        var bllVoteTypeList = new GALVATRAVoteTypeList();
                        var vmodel = bllVoteTypeList.GetModel(classId);
                        if (vmodel != null)
                        {
                            link = UrlLinkHelp.GetWapVoteLink(classId, lngs);
                            model = new m_menulink();
                            model.Url = link;
                            model.Name = vmodel.typename;
                        }
                        break;
                    case "enquiry":
                        model = new m_menulink();
                        model.Url = UrlLinkHelp.GetWapEnquryListLink(lngs);
                        model.Name = well.GetLangStr(lngs, "enquirytitle");
                        break;
                    case "member":
                        model = new m_menulink();
                        switch (classId)
                        {
                            case 0:
                                {
                                    model.Url = UrlLinkHelp.GetWapMemberLoginLink(lngs);
                                    model.Name = well.GetLangStr(lngs, "memberlogintitle");
                                    break;
                                }
                            case 1:
                                model.Url = UrlLinkHelp.GetWapMemberCenterLink(lngs);
                                model.Name = well.GetLangStr(lngs, "membertitle");
                                break;
                        }
                        break;
                }
                llist.Add(model);

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <returns></returns>
        public List<m_menulink> GetWapMenuLinkS(string ChannelType)
        {
            return GetWapMenuLinkS(ChannelType, 0);
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <param name="ClassId">栏目ID</param>
        /// <returns></returns>
        public List<m_menulink> GetWapMenuLinkS(string ChannelType, int classId)
        {
            return GetWapMenuLinkS(ChannelType, classId, "");
        }

        /// <summary>
        /// 获取栏目菜单链接
        /// </summary>
        /// <param name="ChannelType">栏目类型</param>
        /// <param name="ClassId">栏目ID</param>
        /// <returns></returns>
        public List<m_menulink> GetWapMenuLinkS(string ChannelType, int classId, string strRecommend)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetWapMenuLinkS" + ChannelType + classId + strRecommend;
            object objModel = cache.RetrieveObject(cacheKey);
            string callopenPage = UrlOper.GetString("ac");
            if (objModel == null)
            {
                m_menulink model = null;

                string link;
                GALVATRALngPack well = new GALVATRALngPack();
                List<m_menulink> llist = new List<m_menulink>();
                switch (ChannelType.ToLower())
                {
                    case "home":
                        link = UrlLinkHelp.GetWapHomeLink(lngs);
                        model = new m_menulink();
                        model.Url = link;
                        model.Name = well.GetLangStr(lngs, "hometitle");
                        break;
                    case "article":
                        GALVATRATypeList company = new GALVATRATypeList();
                        // Unlike GetWapMenuLink, the category is not filtered by iswap here, and
                        // recommend values never replace the name with a label. Only ismenu 1
                        // decides whether the entry gets a link and text.
                        var tmodel = company.GetAll().Find(p => p.lng == lngs && p.tid == classId);
                        model = new m_menulink();
                        if (tmodel != null && tmodel.ismenu == 1)
                        {
                            link = tmodel.styleid == 3 ? tmodel.typeurl : UrlLinkHelp.GetWapArticleListLink(ChannelType.ToLower(), lngs, classId, strRecommend);
                            model.Url = link;
                            model.Name = tmodel.typename;
                            model.OtherName = tmodel.othertypename;
                        }
                        break;
                    case "forum":
                        var bllBbsTypeList = new GALVATRABbsTypeList();
                        var bmodel = bllBbsTypeList.GetModel(classId);
                        model = new m_menulink();
                        if (bmodel != null && bmodel.ismenu == 1)
                        {
                            link = UrlLinkHelp.GetWapForumListLink(ChannelType.ToLower(), lngs, classId);
                            model.Url = link;
                            model.Name = bmodel.typename;
                        }
                        if (callopenPage == "forum" && UrlOper.GetInt("btid") == classId)
                        {
                            model.current = 1;
                        }
                        else
                        {
                            model.current = 0;
                        }
                        break;
                    case "vote":
                        var bllVoteTypeList = new GALVATRAVoteTypeList();
                        var vmodel = bllVoteTypeList.GetModel(classId);
                        model = new m_menulink();
                        if (vmodel != null && vmodel.ismenu == 1)
                        {
                            link = UrlLinkHelp.GetWapVoteLink(classId, lngs);
                            model.Url = link;
                            model.Name = vmodel.typename;
                        }
                        if (callopenPage == "vote" && UrlOper.GetInt("vtid") == classId)
                        {
                            model.current = 1;
                        }
                        else
                        {
                            model.current = 0;
                        }
                        break;
                    case "enquiry":
                        model = new m_menulink();
                        if (Cms.GetValName("enquiry_menu") == "1")
                        {
                            model.Url = UrlLinkHelp.GetWapEnquryListLink(lngs);
                            model.Name = well.GetLangStr(lngs, "enquirytitle");
                        }
                        if (callopenPage == "enquiry")
                        {
                            model.current = 1;
                        }
                        else
                        {
                            model.current = 0;
                        }
                        break;
                    case "member":
                        model = new m_menulink();
                        if (Cms.GetValName("member_menu") == "1")
                        {
                            switch (classId)
                            {
                                case 0:
                                    {
                                        model.Url = UrlLinkHelp.GetWapMemberLoginLink(lngs);
                                        model.Name = well.GetLangStr(lngs, "memberlogintitle");
                                        break;
                                    }
                                case 1:
                                    model.Url = UrlLinkHelp.GetWapMemberCenterLink(lngs);
                                    model.Name = well.GetLangStr(lngs, "membertitle");
                                    break;
                            }
                            if (callopenPage == "member")
                            {
                                model.current = 1;
                            }
                            else
                            {
                                model.current = 0;
                            }
                        }
                        break;
                }
                llist.Add(model);

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            // Same per-request marking as in GetMenuLinkS: the query's "ac", "tid", "did", "btid",
            // "vtid" and "recommend" values decide the current flag. It is written onto the cached
            // instances.
            List<m_menulink> llist2 = new List<m_menulink>();
            foreach (m_menulink tmodel in (List<m_menulink>)objModel)
            {
                switch (ChannelType.ToLower())
                {
                    case "home":
                        if (ExpandUtility.StrIsNullOrEmpty(callopenPage))
                            tmodel.current = 1;
                        else
                            tmodel.current = 0;
                        break;
                    case "article":
                        // Article entries are current only on an "article" page whose category or
                        // parents include classId, with matching recommend values as in the
                        // desktop version.
                        if (!ExpandUtility.StrIsNullOrEmpty(callopenPage))
                        {
                            int tid = UrlOper.GetInt("tid", 0);
                            if (tid == 0)
                            {
                                int did = UrlOper.GetInt("did", 0);
                                var dmodel = new GALVATRA.Web.GALVATRADocument().GetModel(did);
                                if (dmodel != null && dmodel.tid != null)
                                {
                                    tid = dmodel.tid.Value;
                                }
                            }
                            string strParent = new GALVATRATypeList().GetParentStr(tid, true);
                            string recommend = UrlOper.GetString("recommend");
                            if (callopenPage == "article" && ("," + strParent + ",").Contains("," + classId + ","))
                            {
                                if (ExpandUtility.StrIsNullOrEmpty(recommend) && ExpandUtility.StrIsNullOrEmpty(strRecommend))
                                {
                                    tmodel.current = 1;
                                }
                                else if (strRecommend == recommend)
                                {
                                    tmodel.current = 1;
                                }
                                else
                                {
                                    tmodel.current = 0;
                                }
                            }
                            else
                            {
                                tmodel.current = 0;
                            }
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "forum":
                        if (callopenPage == "forum" && UrlOper.GetInt("btid") == classId)
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "vote":
                        if (callopenPage == "vote" && UrlOper.GetInt("vtid") == classId)
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "enquiry":
                        if (callopenPage == "enquiry")
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                    case "member":
                        if (callopenPage == "member")
                        {
                            tmodel.current = 1;
                        }
                        else
                        {
                            tmodel.current = 0;
                        }
                        break;
                }
                llist2.Add(tmodel);
            }
            return llist2;
        }


        /// <summary>
        /// 获取节点列表
        /// </summary>
        /// <param name="sortid">父级编号</param>
        /// <returns></returns>
        public List<m_menulink> GetList(int classid, string defaultac)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetList" + classid + defaultac;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRATypeList galvatra = new GALVATRATypeList();
                // Returns the direct children (upid equal to classid) of this language in stored
                // order, not deeper levels. classid 0 gives the top-level categories.
                var templist = galvatra.GetAll().FindAll(p => p.lng == lngs && p.upid == classid);
                m_menulink model = null;
                List<m_menulink> llist = new List<m_menulink>();

                foreach (var tmodel in templist)
                {
                    model = new m_menulink();
                    model.Name = tmodel.typename;
                    model.OtherName = tmodel.othertypename;
                    string llink = string.Empty;
                    // A styleid of 3 means the link is the stored typeurl, and isblank is set to 1
                    // so the template can open it in a new window. Generated list links, which use
                    // defaultac as the page kind, get isblank 0.
                    if (tmodel.styleid == 3)
                    {
                        llink = tmodel.typeurl;
                        model.isblank = 1;
                    }
                    else
                    {
                        llink = UrlLinkHelp.GetArticleListLink(defaultac, lngs, tmodel.tid, string.Empty);
                        model.isblank = 0;
                    }
                    model.Url = llink;
                    model.id = tmodel.tid;
                    model.content = tmodel.content;
                    model.pic = tmodel.typepic;
                    model.lngs = lngs;
                    model.ac = defaultac;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        /// <param name="sortid">父级编号</param>
        /// <returns></returns>
        public List<m_menulink> GetList(int classid, string defaultac, int num)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetList" + classid + defaultac + num;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRATypeList galvatra = new GALVATRATypeList();
                // At most num children are taken. This variant never sets isblank, so every entry
                // keeps that field's default value whatever its styleid.
                var templist = galvatra.GetAll().FindAll(p => p.lng == lngs && p.upid == classid).Take(num);
                m_menulink model = null;
                List<m_menulink> llist = new List<m_menulink>();

                foreach (var tmodel in templist)
                {
                    model = new m_menulink();
                    model.Name = tmodel.typename;
                    model.OtherName = tmodel.othertypename;
                    string llink = string.Empty;
                    if (tmodel.styleid == 3)
                    {
                        llink = tmodel.typeurl;
                    }
                    else
                    {
                        llink = UrlLinkHelp.GetArticleListLink(defaultac, lngs, tmodel.tid, string.Empty);
                    }
                    model.Url = llink;
                    model.id = tmodel.tid;
                    model.content = tmodel.content;
                    model.pic = tmodel.typepic;
                    model.lngs = lngs;
                    model.ac = defaultac;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        /// <param name="sortid">父级编号</param>
        /// <returns></returns>
        public List<m_menulink> GetWapList(int classid, string defaultac)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetWapList" + classid + defaultac;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRATypeList galvatra = new GALVATRATypeList();
                // Mobile version of the child list. Only children flagged iswap 1 are returned,
                // and their links come from the mobile article list builder.
                var templist = galvatra.GetAll().FindAll(p => p.lng == lngs && p.upid == classid && p.iswap == 1);
                m_menulink model = null;
                List<m_menulink> llist = new List<m_menulink>();

                foreach (var tmodel in templist)
                {
                    model = new m_menulink();
                    model.Name = tmodel.typename;
                    model.OtherName = tmodel.othertypename;
                    string llink = string.Empty;
                    if (tmodel.styleid == 3)
                    {
                        llink = tmodel.typeurl;
                        model.isblank = 1;
                    }
                    else
                    {
                        llink = UrlLinkHelp.GetWapArticleListLink(defaultac, lngs, tmodel.tid, string.Empty);
                        model.isblank = 0;
                    }
                    model.Url = llink;
                    model.id = tmodel.tid;
                    model.content = tmodel.content;
                    model.pic = tmodel.typepic;
                    model.lngs = lngs;
                    model.ac = defaultac;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        /// <param name="sortid">父级编号</param>
        /// <returns></returns>
        public List<m_menulink> GetWapList(int classid, string defaultac, int num)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // Same as the three-argument form but cut to at most the first num mobile children,
            // and isblank is not set.
            string cacheKey = "/GALVATRA/" + lngs + "/GetWapList" + classid + defaultac + num;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRATypeList galvatra = new GALVATRATypeList();
                var templist = galvatra.GetAll().FindAll(p => p.lng == lngs && p.upid == classid && p.iswap == 1).Take(num);
                m_menulink model = null;
                List<m_menulink> llist = new List<m_menulink>();

                foreach (var tmodel in templist)
                {
                    model = new m_menulink();
                    model.Name = tmodel.typename;
                    model.OtherName = tmodel.othertypename;
                    string llink = string.Empty;
                    if (tmodel.styleid == 3)
                    {
                        llink = tmodel.typeurl;
                    }
                    else
                    {
                        llink = UrlLinkHelp.GetWapArticleListLink(defaultac, lngs, tmodel.tid, string.Empty);
                    }
                    model.Url = llink;
                    model.id = tmodel.tid;
                    model.content = tmodel.content;
                    model.pic = tmodel.typepic;
                    model.lngs = lngs;
                    model.ac = defaultac;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        /// <returns></returns>
        public List<m_menulink> GetSpecialList(string defaultac)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetSpecialList" + defaultac;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRASubjectList galvatra = new GALVATRASubjectList();
                // Lists every topic (subject) of this language in stored order. defaultac only
                // becomes part of the link and the entries; it does not filter anything.
                var templist = galvatra.GetAll().FindAll(p => p.lng == lngs);
                m_menulink model = null;
                List<m_menulink> llist = new List<m_menulink>();

                foreach (var tmodel in templist)
                {
                    model = new m_menulink();
                    model.Name = tmodel.subjectname;

                    // Topic links are built from the page kind, the language and the subject's
                    // sid. There is no external-link case, so isblank is always 0.
                    string llink = UrlLinkHelp.GetSpecialListLink(defaultac, lngs, tmodel.sid);

                    model.isblank = 0;

                    model.Url = llink;
                    model.id = tmodel.sid;
                    model.content = tmodel.content;
                    model.pic = tmodel.subpic;
                    model.lngs = lngs;
                    model.ac = defaultac;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        /// <returns></returns>
        public List<m_menulink> GetSpecialList(string defaultac, int num)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // The count is appended after defaultac in the key, so each requested length is cached
            // separately. At most num topics are taken.
            string cacheKey = "/GALVATRA/" + lngs + "/GetSpecialList" + defaultac+num;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                GALVATRASubjectList galvatra = new GALVATRASubjectList();
                var templist = galvatra.GetAll().FindAll(p => p.lng == lngs).Take(num);
                m_menulink model = null;
                List<m_menulink> llist = new List<m_menulink>();

                foreach (var tmodel in templist)
                {
                    model = new m_menulink();
                    model.Name = tmodel.subjectname;

                    string llink = UrlLinkHelp.GetSpecialListLink(defaultac, lngs, tmodel.sid);

                    model.isblank = 0;

                    model.Url = llink;
                    model.id = tmodel.sid;
                    model.content = tmodel.content;
                    model.pic = tmodel.subpic;
                    model.lngs = lngs;
                    model.ac = defaultac;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_menulink>)objModel;
        }

        /// <summary>
        /// 获取单页内容
        /// </summary>
        /// <returns></returns>
        public DataTable GetDocumetInfo(int defaultid)
        {
            // Reads one document with its attribute and content rows, joined on did. The query
            // requires isclass 1, so a hidden document yields an empty table rather than null.
            // This result is not cached.
            QueryCreator qc = QueryCreator.NewCreator().From("document")
                .Join("document_attr", "document.did = document_attr.did")
                .Join("document_content", "document.did = document_content.did")
                .AddField("document", "*")
                .AddField("document_attr", "*")
                .AddField("document_content", "*")
                .AddWhere(document._.did == defaultid
                    & document._.isclass == 1);
            DataTable dt = DbSession.Default.From(qc).ToTable();
            return dt;
        }


        /// <summary>
        /// 获取文档列表DataTable
        /// </summary>
        /// <param name="defaultid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <param name="tc"></param>
        /// <param name="tspc"></param>
        /// <returns></returns>
        public DataTable GetDocumentDT(int defaultid, int sort, int num, int tc, string tspc)
        {
            // The shorter overloads fill recommend and purview with 0, which turns both filters
            // off, and strzoom with an empty string.
            return GetDocumentDT(defaultid, sort, num, tc, tspc, 0, 0);
        }
        public DataTable GetDocumentDT(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview)
        {
            return GetDocumentDT(defaultid, sort, num, tc, tspc, recommend, purview, "");
        }
        /// <summary>
        /// The cache key part of a purview-filtered list: the logged-in member's class, or nothing
        /// for a visitor and for an unfiltered list, so that each sees only the list built for it.
        /// </summary>
        private static string PurviewKey(int purview)
        {
            var mo = new GALVATRAMember();
            return purview != 0 && mo.CheckLogin() ? "/" + mo.GetLoginModel().mcid : "";
        }
        public DataTable GetDocumentDT(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview, string strzoom)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // The key covers every filter argument except strzoom, which this method does not use,
            // and, for a purview-filtered list, the logged-in member's class.
            string cacheKey = "/GALVATRA/" + lngs + "/GetDocumentDT" + defaultid + sort + num + tc + tspc + recommend + purview + PurviewKey(purview);
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                // Base filter: only documents with isclass 1, isbase 0 and the instance's
                // language.
                WhereClip wc = document._.isclass == 1 & document._.isbase == 0 & document._.lng==lngs;
                GALVATRATypeList galvatra = new GALVATRATypeList();
                var tmodel = galvatra.GetModel(defaultid);
                // An unknown category id returns null straight away, before anything is cached, so
                // the lookup repeats on each call with that id.
                if (tmodel == null)
                    return null;

                // A category with ispart 1 stands for itself plus all its descendants, as the
                // comma-separated list from GetChildStr. Any other category stands only for its
                // own id. For example, ispart 1 might give "4,7,9", while otherwise "4" is used.
                string mmodel = tmodel.ispart == 1 ? new GALVATRATypeList().GetChildStr(defaultid, true) : defaultid.ToString();
                // A document counts when either its main category (tid) or its extra category
                // (extid) is in that id list.
                wc &= document._.tid.In(StringArray.SplitString(mmodel, ",")) | document._.extid.In(StringArray.SplitString(mmodel, ","));

                OrderByClip order = OrderByClip.None;
                // Sort 1 orders by pid descending and sort 2 by clicks descending. Any other value
                // orders by pid ascending. All three use newest did first to break ties.
                switch (sort)
                {
                    default:
                        order &= document._.pid.Asc
                            & document._.did.Desc;
                        break;
                    case 1:
                        order &= document._.pid.Desc
                            & document._.did.Desc;
                        break;
                    case 2:
                        order &= document._.click.Desc
                            & document._.did.Desc;
                        break;
                }

                if (recommend != 0)
                {
                    // The recommend column is matched as a substring of the comma-wrapped id. For
                    // example, recommend 5 searches for ",5,", which matches a stored ",2,5," but
                    // not ",15,".
                    wc &= document._.recommend.Contains("," + recommend + ",");
                }
                // A non-zero purview turns on rights filtering based on whether a member is logged
                // in. A zero purview shows documents whatever their rights.
                if (purview != 0)
                {
                    var mo = new GALVATRAMember();
                    // Visitors who are not logged in only get documents whose purview list
                    // contains ",0,".
                    if (!mo.CheckLogin())
                    {
                        wc &= document._.purview.Contains(",0,");
                    }
                    else
                    {
                        var member = mo.GetLoginModel();
                        // Logged-in members get documents whose purview contains their
                        // member.mcid, or whose purview is exactly ",0,". For example, mcid 2
                        // matches ",1,2,".
                        wc &= (document._.purview.Contains("," + member.mcid + ",") | document._.purview == ",0,");
                    }
                }
                QueryCreator qc = QueryCreator.NewCreator().From("document")
                    .Join("document_attr", "document.did = document_attr.did")
                    .Join("document_content", "document.did = document_content.did")
                    .AddField("document", "*")
                    .AddField("document_attr", "*")
                    .AddField("document_content", "*")
                    .AddWhere(wc)
                    .AddOrder(order);
                // At most num rows of the joined tables are returned. The DataTable is cached, so
                // the same instance is handed to every caller with this key.
                objModel = DbSession.Default.From(qc).ToTable(num);

                cache.AddObject(cacheKey, objModel, 0);
            }
            return (DataTable)objModel;
        }

        /// <summary>
        /// 获取文档列表
        /// </summary>
        /// <param name="defaultid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<m_document> GetDocumentList(int defaultid, int sort, int num, int tc, string tspc)
       {
            return GetDocumentList(defaultid, sort, num, tc, tspc, 0, 0);
        }
        public List<m_document> GetDocumentList(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview)
        {
            return GetDocumentList(defaultid, sort, num, tc, tspc, recommend, purview, "");
        }
        public List<m_document> GetDocumentList(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview, string strzoom)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // Same filters and ordering as GetDocumentDT, but the result is a list of link
            // objects. The key leaves out strzoom, so the first strzoom used for a key is the one
            // later calls see.
            string cacheKey = "/GALVATRA/" + lngs + "/GetDocumentList" + defaultid + sort + num + tc + tspc + recommend + purview + PurviewKey(purview);
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                WhereClip wc = document._.isclass == 1 & document._.isbase == 0 & document._.lng == lngs;

                GALVATRATypeList galvatra = new GALVATRATypeList();
                var tmodel = galvatra.GetModel(defaultid);
                if (tmodel == null)
                    return null;

                string mmodel = tmodel.ispart == 1 ? galvatra.GetChildStr(defaultid, true) : defaultid.ToString();

                wc &= document._.tid.In(StringArray.SplitString(mmodel, ",")) | document._.extid.In(StringArray.SplitString(mmodel, ","));

                OrderByClip order = OrderByClip.None;
                switch (sort)
                {
                    default:
                        order &= document._.pid.Asc
                            & document._.did.Desc;
                        break;
                    case 1:
                        order &= document._.pid.Desc
                            & document._.did.Desc;
                        break;
                    case 2:
                        order &= document._.click.Desc
                            & document._.did.Desc;
                        break;
                }

                if (recommend != 0)
                {
                    wc &= document._.recommend.Contains("," + recommend + ",");
                }
                if (purview != 0)
                {
                    var mo = new GALVATRAMember();
                    if (!mo.CheckLogin())
                    {
                        wc &= document._.purview.Contains(",0,");
                    }
                    else
                    {
                        var member = mo.GetLoginModel();
                        wc &= (document._.purview.Contains("," + member.mcid + ",") | document._.purview == ",0,");
                    }
                }
                // Reads document rows only, with no joins, taking rows from the start up to num in
                // the chosen order.
                var list = DbSession.Default.From<GALVATRA.Model.document>()
                    .Where(wc)
                    .OrderBy(order)
                    .ToList(0, num);

                List<m_document> llist = new List<m_document>();
                m_document model = null;
                foreach (GALVATRA.Model.document dmodel in list)
                {
                    model = new m_document();
                    // Links always use the "article" page kind and the document's did, whatever
                    // the category.
                    model.Url = UrlLinkHelp.GetArticleReadLink("article", lngs, dmodel.did);
                    model.Name = dmodel.title;
                    model.Date = dmodel.addtime;
                    model.tc = tc;
                    model.tspc = tspc;
                    // tc, tspc and strzoom are copied unchanged onto every item for the template's
                    // own use. The picture path is the install path plus the stored pic.
                    model.Pic = BaseConfigs.GetBaseConfig().InstallPath + dmodel.pic;
                    model.strZoom = strzoom;
                    llist.Add(model);
                }
                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }

            return (List<m_document>)objModel;
        }

        /// <summary>
        /// 获取包含子栏目文档列表
        /// </summary>
        /// <param name="defaultid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<m_document> GetChildDocumentList(int defaultid, int sort, int num, int tc, string tspc)
        {
            return GetChildDocumentList(defaultid, sort, num, tc, tspc, 0, 0);
        }
        public List<m_document> GetChildDocumentList(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview)
        {
            return GetChildDocumentList(defaultid, sort, num, tc, tspc, recommend, purview, "");
        }
        public List<m_document> GetChildDocumentList(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview, string strzoom)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetChildDocumentList" + defaultid + sort + num + tc + tspc + recommend + purview + PurviewKey(purview);
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                WhereClip wc = document._.isclass == 1 & document._.isbase == 0 & document._.lng == lngs;

                GALVATRATypeList galvatra = new GALVATRATypeList();
                // Only descendants are used here: GetChildStr is asked with false, where the other
                // lists pass true, and ispart is not checked.
                string mmodel = galvatra.GetChildStr(defaultid, false);
                // When the category has no children, no query runs, objModel stays null and the
                // method returns null instead of an empty list.
                if (!ExpandUtility.StrIsNullOrEmpty(mmodel))
                {
                    wc &= document._.tid.In(StringArray.SplitString(mmodel, ",")) | document._.extid.In(StringArray.SplitString(mmodel, ","));
                    OrderByClip order = OrderByClip.None;
                    switch (sort)
                    {
                        default:
                            order &= document._.pid.Asc
                                & document._.did.Desc;
                            break;
                        case 1:
                            order &= document._.pid.Desc
                                & document._.did.Desc;
                            break;
                        case 2:
                            order &= document._.click.Desc
                                & document._.did.Desc;
                            break;
                    }

                    if (recommend != 0)
                    {
                        wc &= document._.recommend.Contains("," + recommend + ",");
                    }
                    if (purview != 0)
                    {
                        var mo = new GALVATRAMember();
                        if (!mo.CheckLogin())
                        {
                            wc &= document._.purview.Contains(",0,");
                        }
                        else
                        {
                            var member = mo.GetLoginModel();
                            wc &= (document._.purview.Contains("," + member.mcid + ",") | document._.purview == ",0,");
                        }
                    }
                    var list = DbSession.Default.From<GALVATRA.Model.document>()
                        .Where(wc)
                        .OrderBy(order)
                        .ToList(0, num);

                    List<m_document> llist = new List<m_document>();
                    m_document model = null;
                    foreach (GALVATRA.Model.document tmodel in list)
                    {
                        model = new m_document();
                        model.Url = UrlLinkHelp.GetArticleReadLink("article", lngs, tmodel.did);
                        model.Name = tmodel.title;
                        model.Date = tmodel.addtime;
                        model.tc = tc;
                        model.tspc = tspc;
                        model.Pic = BaseConfigs.GetBaseConfig().InstallPath + tmodel.pic;
                        model.strZoom = strzoom;
                        llist.Add(model);
                    }
                    objModel = llist;
                }
                // Runs on both branches, so the empty-children case is stored too.
                cache.AddObject(cacheKey, objModel, 0);
            }

            return (List<m_document>)objModel;
        }

        /// <summary>
        /// 获取专题文档列表
        /// </summary>
        /// <param name="defaultid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<m_document> GetSpecialDocumentList(int defaultid, int sort, int num, int tc, string tspc)
       {
            return GetSpecialDocumentList(defaultid, sort, num, tc, tspc, 0, 0);
        }
        public List<m_document> GetSpecialDocumentList(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview)
        {
            return GetSpecialDocumentList(defaultid, sort, num, tc, tspc, recommend, purview, "");
        }
        public List<m_document> GetSpecialDocumentList(int defaultid, int sort, int num, int tc, string tspc, int recommend, int purview, string strzoom)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetSpecialDocumentList" + defaultid + sort + num + tc + tspc + recommend + purview + PurviewKey(purview);
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                // Topic documents are matched by sid equal to defaultid instead of by category.
                // The same base, recommend and purview filters and the same sort choices apply.
                WhereClip wc = document._.isclass == 1 & document._.isbase == 0 & document._.lng == lngs & document._.sid == defaultid;

                OrderByClip order = OrderByClip.None;
                switch (sort)
                {
                    default:
                        order &= document._.pid.Asc
                            & document._.did.Desc;
                        break;
                    case 1:
                        order &= document._.pid.Desc
                            & document._.did.Desc;
                        break;
                    case 2:
                        order &= document._.click.Desc
                            & document._.did.Desc;
                        break;
                }

                if (recommend != 0)
                {
                    wc &= document._.recommend.Contains("," + recommend + ",");
                }
                if (purview != 0)
                {
                    var mo = new GALVATRAMember();
                    if (!mo.CheckLogin())
                    {
                        wc &= document._.purview.Contains(",0,");
                    }
                    else
                    {
                        var member = mo.GetLoginModel();
                        wc &= (document._.purview.Contains("," + member.mcid + ",") | document._.purview == ",0,");
                    }
                }
                var list = DbSession.Default.From<GALVATRA.Model.document>()
                    .Where(wc)
                    .OrderBy(order)
                    .ToList(0, num);

                List<m_document> llist = new List<m_document>();
                m_document model = null;
                foreach (GALVATRA.Model.document tmodel in list)
                {
                    model = new m_document();
                    model.Url = UrlLinkHelp.GetArticleReadLink("article", lngs, tmodel.did);
                    model.Name = tmodel.title;
                    model.Date = tmodel.addtime;
                    model.tc = tc;
                    model.tspc = tspc;
                    model.Pic = BaseConfigs.GetBaseConfig().InstallPath + tmodel.pic;
                    model.strZoom = strzoom;
                    llist.Add(model);
                }
                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_document>)objModel;
        }

        /// <summary>
        /// 获取链接文档列表
        /// </summary>
        /// <param name="did"></param>
        /// <returns></returns>
        public List<m_document> GetDocumentLink(int did)
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string cacheKey = "/GALVATRA/" + lngs + "/GetDocumentLink" + did;
            object objModel = cache.RetrieveObject(cacheKey);
            if (objModel == null)
            {
                List<m_document> llist = new List<m_document>();
                m_document model = null;

                GALVATRADocument galvatra = new GALVATRADocument();
                // Gives a one-item list for a single document id, or an empty list when it does
                // not exist. No language or isclass filter applies.
                var tmodel = galvatra.GetModel(did);
                if (tmodel != null)
                {
                    model = new m_document();
                    model.Url = UrlLinkHelp.GetArticleReadLink("article", lngs, tmodel.did);
                    model.Name = tmodel.title;
                    model.Date = tmodel.addtime;
                    model.Pic = BaseConfigs.GetBaseConfig().InstallPath + tmodel.pic;
                    llist.Add(model);
                }

                objModel = llist;
                cache.AddObject(cacheKey, objModel, 0);
            }
            return (List<m_document>)objModel;
        }

        /// <summary>
        /// 获取文档链接
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public m_download GetDownLoads(DataRow row)
        {
            // Not cached: the file size and download count are read fresh for each row passed in,
            // so the counter is current on every page.
            m_download model = new m_download();

            // The download link is built from the row's did and the language, never from the
            // stored downloadurl itself.
            model.downurl = UrlLinkHelp.GetDownLink("article", row["did"], lngs);
            string downfilesize = "0";
            int downclick = 0;
            string llpath = row["downloadurl"].ToString();
            // The file name is taken as the characters after the last slash. For example,
            // "/upload/files/a.zip" has length 19 and its last slash at 13, so the last 5
            // characters, "a.zip", are kept. With no slash, LastIndexOf gives -1 and the whole
            // string is kept.
            string filename = StringHelper.Right(llpath, llpath.Length - (llpath.LastIndexOf('/') + 1));

            // The file record is looked up by that name alone, loading only the filesize and
            // downclick fields. When no record is found, size stays "0" and clicks stay 0.
            var fmodel = new GALVATRAFileName().GetModel(filename, GALVATRA.Model.filename._.filesize, GALVATRA.Model.filename._.downclick);
            if (fmodel != null)
            {
                // Both fields are read through .Value, so a found record is expected to have both
                // filled. The size is passed to Utils.FormatNUM for display.
                downfilesize = Utils.FormatNUM((long)fmodel.filesize.Value);
                downclick = fmodel.downclick.Value;
            }
            model.downfilesize = downfilesize;
            model.downclick = downclick;

            return model;
        }

        /// <summary>
        /// 获取多个文档中的文档信息
        /// </summary>
        /// <param name="defaultid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <param name="tc"></param>
        /// <param name="tspc"></param>
        /// <param name="strzoom"></param>
        /// <returns></returns>
        public List<m_document> GetDocumentInfoLink(int defaultid, int sort, int num, int tc, string tspc, string strzoom)
        {
            GALVATRADocument galvatra = new GALVATRADocument();
            // GetLinkDid gives the ids of documents linked to defaultid. Empty or null returns
            // null, so templates must test for it. Nothing in this method is cached.
            string llist = galvatra.GetLinkDid(defaultid);

            if (ExpandUtility.StrIsNullOrEmpty(llist))
                return null;

            // Loads only did, title, addtime and pic for the linked ids. sort and num are accepted
            // but do not change the query here.
            var list = galvatra.GetOnlyList(llist, document._.did, document._.title, document._.addtime, document._.pic);

            List<m_document> lllist = new List<m_document>();
            m_document model = null;
            foreach (GALVATRA.Model.document tmodel in list)
            {
                model = new m_document();
                model.Url = UrlLinkHelp.GetArticleReadLink("article", lngs, tmodel.did);
                model.Name = tmodel.title;
                // The add time is passed through TypeCon.CDate before use, while the other list
                // methods assign addtime directly.
                model.Date = TypeCon.CDate(tmodel.addtime);
                model.tc = tc;
                model.tspc = tspc;
                model.Pic = BaseConfigs.GetBaseConfig().InstallPath + tmodel.pic;
                model.strZoom = strzoom;
                lllist.Add(model);
            }

            // The items carry tc, tspc and strzoom like the other document lists, so the same
            // template markup can show them.
            return lllist;
        }
    }
}
