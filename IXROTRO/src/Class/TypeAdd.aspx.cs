/*
 * Builds the form for adding a category, optionally under a parent given by upid. On the first
 * load it resolves the parent and its branch root (topid). It then renders four option sets into
 * Literal1 to Literal4: the models allowed for styleid, member-class purview checkboxes, and two
 * file-naming style lists. The parent record held in modelTypeList decides which model and naming
 * options start selected.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;
using MySoft.Data;
using System.Collections.Generic;

namespace IXROTRO.AdminSoft.Class
{
    public class TypeAdd : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal2;
        protected System.Web.UI.WebControls.Literal Literal3;
        protected System.Web.UI.WebControls.Literal Literal4;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected int styleid = 0;
        protected int mid = 0;
        protected int upid = 0;
        protected int topid = 0;
        GALVATRATypeList bllTypeList = new GALVATRATypeList();
        protected typelist modelTypeList = new typelist();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // styleid chooses which models are offered below; the list page's three add links send
            // 1, 4 or 3.
            styleid = RALDENO.Common.UrlOper.GetInt("styleid", styleid);
            mid = RALDENO.Common.UrlOper.GetInt("mid", mid);
            // upid is the parent category; 0, or an id that GetModel cannot find, means the form
            // has no parent and no preselected values.
            upid = RALDENO.Common.UrlOper.GetInt("upid", upid);
            if (!this.Page.IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
                //模型
                if (upid > 0)
                {
                    modelTypeList = bllTypeList.GetModel(upid);
                    if (modelTypeList != null)
                    {
                        // topid is the root of the parent's branch: parent tid 12 with topid 0
                        // gives 12, and parent tid 15 with topid 12 also gives 12.
                        if (modelTypeList.topid == 0)
                        {
                            topid=modelTypeList.tid;
                        }
                        else {
                            topid = modelTypeList.topid.Value;
                        }
                    }
                    else
                    {
                        upid = 0;
                        // An empty typelist gives the mid, filenamestyle and readnamestyle
                        // comparisons below an object to read.
                        modelTypeList = new typelist();
                    }
                }
                System.Text.StringBuilder StrOption = new System.Text.StringBuilder();
                List<model> modelList = new List<model>();
                // styleid 4 lists models with isbase 1, styleid 3 lists every model, and any other
                // value lists models with isbase 0.
                if (styleid == 4)
                {
                    modelList = new GALVATRA.Web.GALVATRAModel().GetAll().FindAll(p => p.isbase==1);
                }
                else if (styleid == 3)
                {
                    modelList = new GALVATRA.Web.GALVATRAModel().GetAll();
                }
                else {
                    modelList = new GALVATRA.Web.GALVATRAModel().GetAll().FindAll(p => p.isbase==0);
                }
                string StrSelect = string.Empty;
                foreach (model info in modelList)
                {
                    StrSelect = string.Empty;
                    // Preselects the parent's model, so a child starts out with the same model as
                    // its parent.
                    if (modelTypeList.mid == info.mid)
                    { StrSelect = " selected"; }
                    StrOption.AppendLine("\t\t\t\t\t\t\t\t<option" + StrSelect + " value=\"" + info.mid + "\">" + info.modelname + "</option>");                   
                }
                this.Literal1.Text = StrOption.ToString();
                //权限等级
                StrOption = new System.Text.StringBuilder();                
                SourceList<GALVATRA.Model.member_class> classList = new GALVATRAMemberClass().GetAll();
                // The value-0 box is always rendered checked, ahead of one unchecked box per
                // member class; rank names are HTML-encoded.
                StrOption.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> "+GetText("subjectmanage_type_add_purview_option")+"&nbsp;");
                foreach (var info in classList)
                {
                    StrOption.Append("<input type=\"checkbox\" value=\"" + info.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(info.rankname) + "&nbsp;");
                }
                this.Literal2.Text = StrOption.ToString();
                
                StrOption = new System.Text.StringBuilder();
                // 文件保存方式                
                System.Data.DataTable StrInfo = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.TypeUrlList());                
                // The TypeUrlList JSON becomes a table whose Id and Name columns supply option
                // values and labels, each label suffixed with a dot and Ext(); the parent's
                // filenamestyle decides the selected option.
                for (int i = 0; i < StrInfo.Rows.Count; i++)
                {
                    DataRow myRow2 = StrInfo.Rows[i];
                    StrSelect = string.Empty;
                    if (modelTypeList.filenamestyle == myRow2["Id"].ToString())
                    {
                        StrSelect = "selected ";
                    }
                    StrOption.AppendLine("\t\t\t\t\t\t\t\t<option " + StrSelect + "value=\"" + myRow2["Id"] + "\">" + myRow2["Name"] + "." + Ext() + "</option>");

                }
                this.Literal3.Text = StrOption.ToString();
                // 文件保存方式                
                StrOption = new System.Text.StringBuilder();
                // Same build for the read-page naming list, matched against the parent's
                // readnamestyle and written to Literal4.
                System.Data.DataTable StrInfoRead = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.TypeUrlRead());                
                for (int i = 0; i < StrInfoRead.Rows.Count; i++)
                {
                    DataRow myRow2 = StrInfoRead.Rows[i];
                    StrSelect = string.Empty;
                    if (modelTypeList.readnamestyle == myRow2["Id"].ToString())
                    {
                        StrSelect = "selected ";
                    }
                    StrOption.AppendLine("\t\t\t\t\t\t\t\t<option " + StrSelect + "value=\"" + myRow2["Id"] + "\">" + myRow2["Name"] + "." + Ext() + "</option>");

                }
                this.Literal4.Text = StrOption.ToString();
            }
        }
    }
}
