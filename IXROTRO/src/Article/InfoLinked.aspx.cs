using System;
using System.Text;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Model;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Article
{
    public partial class InfoLinked : GALVATRA.Web.AdminPage
    {
        protected GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        protected string inputtext = string.Empty;
        protected string checkfrom = string.Empty;
        protected string getbyid = string.Empty;
        protected string lngs = string.Empty;
        private int mid = 0;
        private int tid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 验证管理员是否登录
            bllAdmin.CheckIsLogin();
            #endregion
           
            mid = UrlOper.GetInt("mid", 0);
            tid = UrlOper.GetInt("tid", 0);

            if (this.Page.IsPostBack)
                return; 

            IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");
            IframeName = GALVATRA.Pager.GALVATRAPage.GetString("iframename");
            inputtext = GALVATRA.Pager.GALVATRAPage.GetString("inputtext");
            DigHeight = UrlOper.GetInt("digheight", 0);
            checkfrom = GALVATRA.Pager.GALVATRAPage.GetString("checkfrom");
            getbyid = GALVATRA.Pager.GALVATRAPage.GetString("getbyid");
            lngs = GALVATRA.Web.GALVATRACommon.Lng;

            StringBuilder sb = new StringBuilder();

            #region 绑定模型
            var ds1 = new GALVATRAModel().GetAll().FindAll(p => p.isbase == 0);
            foreach (var model in ds1)
            {
                string jmodel = string.Empty;
                if (model.mid == mid)
                {
                    jmodel = "selected";
                }
                sb.AppendLine("\t\t\t\t\t\t\t\t<option " + jmodel + " value=\"" + model.mid + "\">" + model.modelname + "</option>");
            }
            Literal1.Text = sb.ToString();
            #endregion

            #region 绑定类型
            sb = new StringBuilder();
            var list = new GALVATRATypeList().GetList(mid, 1);
            for (int i = 0; i < list.Rows.Count; i++)
            {
                var dr = list.Rows[i];
                if (TypeCon.StrToInt(dr["styleid"].ToString()) <= 2)
                {
                    string jtype = string.Empty;
                    #region
                    if (dr["tid"].ToString() == tid.ToString())
                    {
                        jtype = " selected";
                    }
                    sb.Append("<option" + jtype + " value=\"" + dr["tid"] + "\">" + dr["class"] + dr["typename"] + "</option>");
                    #endregion
                }
            }
            Literal2.Text = sb.ToString();
            #endregion

            #region 绑定专题
            sb = new StringBuilder();
            SourceList<subjectlist> ds2 = new SourceList<subjectlist>();
            if (mid > 0)
            {
                 ds2 = new GALVATRASubjectList().GetAll().FindAll(p => p.mid == mid && p.lng == GALVATRACommon.Lng);
            }
            else
            {
                ds2 = new GALVATRASubjectList().GetAll().FindAll(p=> p.lng == GALVATRACommon.Lng);
            }            
            foreach (var dr in ds2)
            {
                sb.AppendLine("\t\t\t\t\t\t\t\t<option value=\"" + dr.sid + "\">" + dr.subjectname + "</option>");
            }
            Literal3.Text = sb.ToString();
            #endregion
        }
    }
}
