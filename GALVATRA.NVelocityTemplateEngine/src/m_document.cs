/*
 * Plain data holders that templates read through their properties: documents, downloads, friend
 * links, menu links, chat contacts and search settings. A few read-only properties compute their
 * value on every read. m_document trims its title through StringHelper and picks a small picture
 * through MyClass. m_menulink queries GALVATRATypeList for its child categories and builds new
 * m_menulink objects from them. m_Search builds its URL from the language path alone.
 */
using System;
using System.Collections.Generic;

namespace GALVATRA.NVelocityTemplateEngine
{
    public class m_document
    {
        private string _url;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _tc;
        public int tc
        {
            get { return _tc; }
            set { _tc = value; }
        }

        private string _tspc;
        public string tspc
        {
            get { return _tspc; }
            set { _tspc = value; }
        }


        private string _strZoom;
        public string strZoom
        {
            get { return _strZoom; }
            set { _strZoom = value; }
        }


        //剪切标题
        public string CutName
        {
            // Each read recomputes the value, so changing Name, tc or tspc shows up at once.
            get
            {
                // A positive tc passes Name, tc and tspc to FixLengthB. Zero or a negative tc
                // returns Name untouched, so tc = 0 turns cutting off.
                if (tc > 0)
                {
                    return RALDENO.Common.StringHelper.FixLengthB(this.Name, this.tc, tspc);
                }
                else
                {
                    return this.Name;
                }
            }
        }


        private DateTime? _resdate;
        public DateTime? Date
        {
            get { return _resdate; }
            set { _resdate = value; }
        }

        private string _respic;
        public string Pic
        {
            get { return _respic; }
            set { _respic = value; } 
        }


        //图片打开显示小图
        public string SPic
        {
            // The checks run in order: no picture gives an empty string, a picture without strZoom
            // gives Pic as is, and only with both set is CacheImg called.
            get
            {
                if (RALDENO.Common.PageValidator.IsNull(this.Pic))
                    return string.Empty;

                if (RALDENO.Common.PageValidator.IsNull(strZoom))
                    return this.Pic;

                // A new MyClass is made on every read, the same helper type that the template
                // context gets under "MyClass".
                MyClass myClass = new MyClass();
                return myClass.CacheImg(this.Pic, this.strZoom);
            } 
        }
    }


    public class m_download
    { 
        private  string _downurl;
        public  string downurl
        {
            get { return _downurl; }
            set { _downurl = value; }
        }

        private string _downfilesize;
        public string downfilesize
        {
            get { return _downfilesize; }
            set { _downfilesize = value; }
        }

        private int _downclick;
        public int downclick
        {
            get { return _downclick; }
            set { _downclick = value; }
        }
 
    }

    public class m_FriendLink
    {
        private string _url;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _pic;
        public string Pic
        {
            get { return _pic; }
            set { _pic = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    public class m_menulink
    {
        private string _url;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _othername;
        public string OtherName
        {
            get { return _othername; }
            set { _othername = value; }
        }

        private string _pic;
        public string pic
        {
            get { return _pic; }
            set { _pic = value; }
        }

        private string _content;
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _current;
        public int current
        {
            get { return _current; }
            set { _current = value; }
        }

        private int _isblank;
        public int isblank
        {
            get { return _isblank; }
            set { _isblank = value; }
        }

        private string _lngs;
        public string lngs
        {
            get { return _lngs; }
            set { _lngs = value; }
        }

        private string _ac;
        public string ac
        {
            get { return _ac; }
            set { _ac = value; }
        }

        /// <summary>
        /// 获取二级分类
        /// </summary>
        public List<m_menulink> GetTwoClass
        {
            // Every read calls GetAll again and builds a new list, so a template that uses this
            // property twice runs the query twice.
            get
            {
                GALVATRA.Web.GALVATRATypeList proc = new GALVATRA.Web.GALVATRATypeList();
                // Keeps the rows whose lng equals this item's lngs and whose upid equals this
                // item's id. If none match, the result is an empty list, not null.
                MySoft.Data.SourceList<GALVATRA.Model.typelist> mm = proc.GetAll().FindAll(p => p.lng == lngs && p.upid == id);

                List<m_menulink> olms = new List<m_menulink>();
                m_menulink olm = null;
                foreach (GALVATRA.Model.typelist om in mm)
                {
                    olm = new m_menulink();
                    olm.Name = om.typename;

                    olm.OtherName = om.othertypename;

                    string mlink = string.Empty;
                    // For styleid 3 the stored typeurl is used as the link and isblank is set to
                    // 1. Every other style gets a link from GetArticleListLink with this item's ac
                    // and lngs and the row's tid, and isblank is set to 0.
                    if (om.styleid == 3)
                    {
                        mlink = om.typeurl;
                        olm.isblank = 1;
                    }
                    else
                    {
                        mlink = GALVATRA.Web.UrlLinkHelp.GetArticleListLink(ac, lngs, om.tid, string.Empty);
                        olm.isblank = 0;
                    }

                    olm.Url = mlink;
                    // The child's id is the row's tid. Combined with lngs below, the child's own
                    // GetTwoClass filters on upid == tid.
                    olm.id = om.tid;
                    olm.content = om.content;
                    olm.pic = om.typepic;
                    // ac is copied, so a child's ac matches this item's ac.
                    olm.ac = ac;
                    olm.lngs = lngs;

                    olms.Add(olm);
                }

                return olms;
            }
        }
    }


    public class m_qq
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _code;
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
    }


    public class m_Search
    {
        private int _mid;
        public int Mid
        {
            get { return _mid; }
            set { _mid = value; }
        }

        private int _tid;
        public int Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        private string _lngs;
        public string Lngs
        {
            get { return _lngs; }
            set { _lngs = value; }
        }

        /// <summary>
        /// Only Lngs is used here. Mid and Tid have no effect on the URL, which is the language
        /// path followed by the fixed search query.
        /// </summary>
        public string Url
        {
            get
            {
                return GALVATRA.Web.UrlLinkHelp.GetPath(Lngs) + "index.aspx?ac=search&at=list";
            }
        }
    }
}
