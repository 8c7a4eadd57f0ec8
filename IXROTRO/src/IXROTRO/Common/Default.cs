/*
 * Renders the site's home page to a static index.html under WPath. InitData fills HeadMeta from
 * the language pack of the home language and passes it, with the site data and language code, to
 * an NVelocity file engine rooted at the default skin's template folder. The engine renders
 * "/index.html" into memory, and the result overwrites the file as UTF-8. The overrides give this
 * page no pager, navigation, parameters or ids, and Put adds nothing to the template data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using MySoft.Data;
using GALVATRA.Config;
using GALVATRA.TemplateEngine;
using BasePage = GALVATRA.Pager.GALVATRAPage;

namespace IXROTRO.Common
{
    public class Default : PageBase
    {
        /// <summary>
        /// Context for this instance: bt_UpdateIndex sets it before calling InitData from its timer
        /// thread; otherwise InitData takes HttpContext.Current.
        /// </summary>
        public HttpContext _hc = null;
        public void InitData()
        {
            sw.Start();
            if (_hc == null)
            {
                _hc = HttpContext.Current;
            }
            string filepath = string.Empty;
            //创建前台静态页面
            filepath = WPath + "index.html";

            HeadMeta = new t_HeadMeta();
            HeadMeta.Ttitleentity.tsp = " - ";
            HeadMeta.Ttitleentity.sitename = bllLngPack.GetLangStr(cms.home_lng(), "sitename");
            HeadMeta.description = bllLngPack.GetLangStr(cms.home_lng(), "description");
            HeadMeta.keywords = bllLngPack.GetLangStr(cms.home_lng(), "keyword");

            #region 生成静态页面
            // The engine reads templates from WPath + "templates/" + default skin + "/" + language
            // + "/", so skin S and language L give WPath + "templates/S/L/".
            GALVATRA.NVelocityTemplateEngine.Interfaces.INVelocityEngine en = GALVATRA.NVelocityTemplateEngine.NVelocityEngineFactory.CreateNVelocityFileEngine(WPath + "templates/" + _bllSkin.GetDefault() + "/" + M_Lngs + "/", true);
            IDictionary objs = new Hashtable();
            objs.Add("HeadMeta", HeadMeta);
            objs.Add("site", GetSite);
            objs.Add("Lngs", M_Lngs);
            string name = M_TemplateName;
            Put(ref objs);
            StringWriter writer = new StringWriter();
            en.Process(objs, writer, name, M_Lngs);
            // The stopwatch stops before the file write, so the milliseconds in the page cover
            // everything from the start of InitData through rendering, but not the write itself.
            sw.Stop();
            // append is false, so each run overwrites the previous index.html.
            using (System.IO.StreamWriter sw1 = new System.IO.StreamWriter(filepath, false, Encoding.UTF8))
            {
                // After the rendered markup comes a hidden span holding the publish time, a fixed
                // credit text and the elapsed milliseconds.
                sw1.Write(writer + "<span style=\"display:none\">Published at " + DateTime.Now.ToString() + ", Powered By Sample Network Studio(Sample Person 00000000000 qq:00000000 email:contact@mail.example)" + sw.ElapsedMilliseconds + "ms</span>");
                sw1.Flush();
            }

            #endregion
        }

        /// <summary>
        /// Started in InitData and never reset, so a second InitData call on the same instance
        /// would add to the earlier time; bt_UpdateIndex builds a new Default for each run.
        /// </summary>
        private System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        protected override Tuple<int, int, bool, bool, string, string, int, string, int, string, int> GALVATRASetPager(ref IDictionary data)
        {
            Tuple<int, int, bool, bool, string, string, int, string, int, string, int> t_tu = new Tuple<int, int, bool, bool, string, string, int, string, int, string, int>(0, 0, false, false, "", "", 0, "", 0, "", 0);
            return t_tu;
        }

        protected override Dictionary<string, string> M_PageNavigation()
        {
            return null;
        }

        protected override void Put(ref IDictionary data)
        {

        }
        protected override string M_TemplateName
        {
            get
            {
                return "/index.html";
            }
        }

        protected override string M_Lngs
        {
            get { return cms.home_lng(); }
        }
        protected override string[] SetPara
        {
            get { return new string[] { }; }
        }
        protected override int SetID
        {
            get { return 0; }
        }

        protected override int SetCID
        {
            get { return 0; }
        }
    }
}
