/*
 * Serves the mobile home page by subclassing GALVATRAWapIndex and overriding its page hooks. Every
 * override hands straight back to the base member, so output, paging and lookups match the base
 * page exactly.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Collections;
using GALVATRA.Model;
using System.Web.SessionState;
using System.Data.SqlClient;
using GALVATRA.TemplateEngine;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Caching;
using GALVATRA.Caches;
using GALVATRA.Config;
using System.Net.Mail;
using MySoft.Data;
using GALVATRA.VerifyCode;
using GALVATRA.VModel;
using System.Drawing.Imaging;


namespace IXROTRO.Wap
{
    public class Index : GALVATRAWapIndex
    {
        /// <summary>
        /// data is passed by ref, so the base may fill it or swap in a new dictionary that the
        /// caller then sees.
        /// </summary>
        protected override void Put(ref IDictionary data)
        {
            //执行相应的方法
            base.Put(ref data);
        }

        protected override Dictionary<string, string> M_PageNavigation()
        {
            return base.M_PageNavigation();
        }

        /// <summary>
        /// Returns the base's eleven-value pager tuple unchanged; its fields carry no names, so a
        /// replacement must keep the same order and types.
        /// </summary>
        protected override GALVATRA.TemplateEngine.Tuple<int, int, bool, bool, string, string, int, string, int, string, int> GALVATRASetPager(ref IDictionary data)
        {
            return base.GALVATRASetPager(ref data);
        }

        protected override string M_Lngs
        {
            get { return base.M_Lngs; }
        }

        protected override string M_TemplateName
        {
            //模版文件名称
            get { return base.M_TemplateName; }
        }

        protected override string[] SetPara
        {
            get { return base.SetPara; }
        }

        protected override int SetID
        {
            get { return base.SetID; }
        }

        /// <summary>
        /// Returns whatever the base computes; nothing here caches or checks it.
        /// </summary>
        protected override int SetCID
        {
            get
            {
                return base.SetCID;
            }
        }
    }
}
