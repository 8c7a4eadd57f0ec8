/*
 * Fills the edit form for one category from its stored record. After the login check and reading
 * tid, styleid and upid, a first request loads the record and its model name. It then builds five
 * HTML fragments into literals: the parent selector, read-page and list-page naming styles,
 * viewing-rights checkboxes and redirect-target options. Each fragment marks the stored value as
 * selected or checked by comparing ids or strings. Postbacks skip all of this.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;
namespace IXROTRO.AdminSoft.Class
{
    /// <summary>
    /// 二级类目修改
    /// </summary>
    public partial class TypeUpdate : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal4;
        protected System.Web.UI.WebControls.Literal Literal5;
        protected System.Web.UI.WebControls.Literal Literal3;
        protected System.Web.UI.WebControls.Literal Literal2;

        #region 初始化对象
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRATypeList bllTypeList = new GALVATRATypeList();
        protected GALVATRA.Model.typelist modelTypeList = new GALVATRA.Model.typelist();
        GALVATRAModel bllModel = new GALVATRAModel();
        #endregion
        
        //普通属性
        private int Id = 0;
        protected int styleid = 0;
        protected int upid = 0;
        protected string ModelName = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            //验证管理员基本信息
            bllAdmin.CheckIsLogin();

            //接收基本参数
            Id = UrlOper.GetInt("tid", Id);
            styleid = UrlOper.GetInt("styleid", styleid);//栏目样式
            // This query value is only stored. The parent selector below uses the loaded record's
            // upid instead.
            upid = UrlOper.GetInt("upid", upid);//父级id

            if (base.IsPostBack == true)
            {
                return;
            }

            //基础参数
            AdminPage.IframeName = GALVATRAPage.GetString("iframename");
            AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Besides the iframe parameters, this page also sets Tab to "true".
            AdminPage.Tab = "true";

            //独有的获取页面参数

            modelTypeList = bllTypeList.GetModel(Id);
            ModelName = bllModel.GetModelName((int)modelTypeList.mid);//模型名称

            #region 从属级别
            StringBuilder strDrop = new StringBuilder();

            // A top-level category (upid 0) gets a fixed hidden upid of 0, so this form cannot
            // give it a parent. Any other category gets a select whose first option, value 0,
            // moves it to the top level.
            if (modelTypeList.upid == 0)
            {
                strDrop.AppendLine("\t\t\t\t\t\t\t<input type=\"hidden\" name=\"upid\" value=\"0\">");
            }
            else
            {
                strDrop.AppendLine("\t\t\t\t\t\t\t<select size=\"1\" name=\"upid\" id=\"upid\">");
                strDrop.AppendLine("\t\t\t\t\t\t\t\t<option value=\"0\">" + GetText("typemanage_type_add_upid_option2") + "</option>");
                // Every category in the list is offered, each with its level text before the
                // encoded name, and the one whose tid equals the stored upid is preselected.
                List<GALVATRA.VModel.v_typelist> ls = bllTypeList.GetList("pid", "asc", 0);
                foreach (GALVATRA.VModel.v_typelist v in ls)
                {
                    string select = string.Empty;
                    if (modelTypeList.upid == v.tid)
                    {
                        select = " selected";
                    }
                    strDrop.AppendLine("<option" + select + " value=\"" + v.tid + "\">" + v.level + " " + HttpUtility.HtmlEncode(v.typename) + "</option>");
                }
                strDrop.AppendLine("\t\t\t\t\t\t\t</select>");
            }
            Literal1.Text = strDrop.ToString();//绑定从属级别
            #endregion

            #region 介绍页名称样式
            strDrop = new StringBuilder();
            // The naming styles arrive as JSON and are turned into a table with Id and Name
            // columns. Each option shows Name, a dot and Ext(); for example, Name "index" with
            // Ext() "html" displays "index.html".
            DataTable dt = GALVATRAJson.Json2Dtb(GALVATRACommon.TypeUrlRead());
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];

                string select = string.Empty;
                // Matching is a string comparison between readnamestyle and the row's Id.
                if (modelTypeList.readnamestyle == r["Id"].ToString())
                { select = "selected "; }//复选

                strDrop.AppendLine("\t\t\t\t\t\t\t\t<option " + select + "value=\"" + r["Id"] + "\">" + r["Name"] + "." + Ext() + "</option>");    
            }
            Literal2.Text = strDrop.ToString();//绑定栏目页名称
            #endregion

            #region 列表页名称样式
            strDrop = new StringBuilder();
            DataTable dt1 = GALVATRAJson.Json2Dtb(GALVATRACommon.TypeUrlList());
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                DataRow r = dt1.Rows[i];

                string select = string.Empty;
                // Same pattern as the read-page styles, but from TypeUrlList and matched against
                // filenamestyle.
                if (modelTypeList.filenamestyle == r["Id"].ToString())
                { select = "selected "; }//复选

                strDrop.AppendLine("\t\t\t\t\t\t\t\t<option " + select + "value=\"" + r["Id"] + "\">" + r["Name"] + "." + Ext() + "</option>");    
            }
            Literal3.Text = strDrop.ToString();//栏目列表页名称
            #endregion

            #region 浏览权限
            strDrop = new StringBuilder();

            // purview holds comma-wrapped ids such as ",0,3,5,". Searching for ",3," therefore
            // cannot match 13 or 35, and ",0," checks the all-ranks box. Contains is called on
            // purview directly, so it must not be null.
            if (modelTypeList.purview.Contains(",0,")) { strDrop.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;"); }
            else { strDrop.AppendLine("                            <input type=\"checkbox\" value=\"0\" name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;"); }//全部权限

            // One checkbox per member rank, each with its mcid as the value, all sharing the name
            // purview so the browser posts every checked value.
            List<GALVATRA.Model.member_class> li = new GALVATRAMemberClass().GetAll();
            foreach (GALVATRA.Model.member_class m in li)
            {
                string select = string.Empty;
                if (modelTypeList.purview.Contains("," + m.mcid + ","))
                { select = " checked"; }//复选

                strDrop.Append("<input type=\"checkbox\" " + select + " value=\"" + m.mcid + "\" name=\"purview\"/> " + HttpUtility.HtmlEncode(m.rankname) + "&nbsp;");    
            }
            Literal4.Text = strDrop.ToString();//绑定全部级别
            #endregion

            strDrop = new StringBuilder();
            // The candidates are fetched using the record's model id, its own id, the constant 1
            // and its language.
            DataTable dts = bllTypeList.GetList((int)modelTypeList.mid, Id, 1, modelTypeList.lng);
            for (int i = 0; i < dts.Rows.Count; i++)
            {
                DataRow r = dts.Rows[i]; 
                string select = string.Empty;
                // gotoid and tid are compared as strings, so only an exact text match is
                // preselected.
                if ((modelTypeList.gotoid).ToString() == r["tid"].ToString())
                {
                    select = "selected";
                }
                strDrop.AppendLine("<option " + select + " value=\"" + r["tid"].ToString() + "\"> ├ " + r["class"].ToString() + HttpUtility.HtmlEncode(r["typename"].ToString()) + "</option>");   
            }
            Literal5.Text = strDrop.ToString();//绑定从属跳转
        }
    }
}
