/*
 * Serves the site's home page through GALVATRA.TemplateEngine.GALVATRAIndex. Every override here
 * returns or calls the matching base member unchanged, so template data, navigation, paging,
 * language, template name, parameters and ids all come from GALVATRAIndex. Changing one of these
 * overrides is how this page would come to differ from its base.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Collections;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Config;
using MySoft.Data;
using GALVATRA.TemplateEngine;
using BasePage = GALVATRA.Pager.GALVATRAPage;

namespace IXROTRO
{
    public class Index : GALVATRA.TemplateEngine.GALVATRAIndex
    {
        protected override void Put(ref System.Collections.IDictionary data)
        {
            // The same dictionary is passed on by reference, so whatever the base adds is exactly
            // what the template receives.
            base.Put(ref data);
        }

        protected override Dictionary<string, string> M_PageNavigation()
        {
            return base.M_PageNavigation();
        }

        protected override GALVATRA.TemplateEngine.Tuple<int, int, bool, bool, string, string, int, string, int, string, int> GALVATRASetPager(ref IDictionary data)
        {
            return base.GALVATRASetPager(ref data);
        }
        #region 配置项目

        protected override string M_Lngs
        {
            get
            {
                return base.M_Lngs;
            }
            
        }

        protected override string M_TemplateName
        {
            get
            {
                return base.M_TemplateName;
            }
        }
        protected override string[] SetPara
        {
            get
            {
                return base.SetPara;
            }
        }

        protected override int SetID
        {
            get
            {
                return base.SetID;
            }
        }

        protected override int SetCID
        {
            get
            {
                return base.SetCID;
            }
        }
        #endregion
    }
}
