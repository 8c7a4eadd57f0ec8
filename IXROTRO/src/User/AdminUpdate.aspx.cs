/*
 * Prepares the edit form for one admin account. On the first load it reads the admin by the Id
 * query value and writes one option per power group into Literal1, marking the admin's current
 * group as selected. IframeName and IframeHeightWindow come from the query, and Tab is set to
 * "true".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.User
{
    public class AdminUpdate : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAPowerGroup bllPowerGroup = new GALVATRAPowerGroup();
        int Id = 0;
        protected System.Web.UI.WebControls.Literal Literal1;
        public admin_member modelAdmin = new admin_member();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // The current Id is the fallback, so it stays 0 when the query gives no value.
            this.Id = UrlOper.GetInt("Id", Id);
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            SourceList<admin_powergroup> modelPowerGroup = bllPowerGroup.GetAll();
            System.Text.StringBuilder StrBuilder = new System.Text.StringBuilder();
            string selected;
            modelAdmin = bllAdmin.GetModel(Id);
            foreach (admin_powergroup item in modelPowerGroup)
            {
                selected = string.Empty;
                // For example, an admin with powergroup 3 gets " selected" only on the option
                // whose value is 3.
                if (modelAdmin.powergroup == item.id)
                {
                    selected = " selected";
                }
                StrBuilder.AppendLine("<option" + selected + " value=\"" + item.id + "\">" + item.powername + "</option>");

            }
            Literal1.Text = StrBuilder.ToString();
        }
    }
}
