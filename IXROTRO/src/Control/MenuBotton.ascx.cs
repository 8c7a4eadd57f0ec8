/*
 * Builds the filter and batch-action menu items for admin list pages. Page_Load checks the login,
 * keeps the returned admin record and reads loadfun. On a first request it picks one branch:
 * permission groups, language packs, document labels or member ranks. Each branch renders list
 * items whose onclick calls the client-side dbfilter to filter the list. The group and rank
 * branches also render callrun items that apply a setting to the selected rows. The counts and the
 * admin's group are exposed as public fields.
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
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;
namespace IXROTRO.AdminSoft.Control
{
    public partial class MenuBotton : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal2;
        protected System.Web.UI.WebControls.Literal Literal3;
        protected System.Web.UI.WebControls.Literal Literal4;
        protected System.Web.UI.WebControls.Literal Literal5;
        protected System.Web.UI.WebControls.Literal Literal6;

        public GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private admin_member modelAdmin = new admin_member();
        /// <summary>
        /// Set from the admin's powergroup and passed as the fifth dbfilter argument in the group
        /// menu. The other branches pass 7 or an item count in that position.
        /// </summary>
        public int PowerNum = 0;//总开关
        public string loadfun = string.Empty;
        public int dclabelnum = 0;//文档标签数量
        public int pubnum = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            //验证管理员基本信息
            modelAdmin = bllAdmin.CheckIsLogin();

            //菜单内容类型
            loadfun = UrlOper.GetString("loadfun");

            // Postbacks build no menu, so every literal keeps whatever it already holds.
            if (Page.IsPostBack == true)
            {
                return;
            }

            PowerNum = (int)modelAdmin.powergroup;

            StringBuilder strA = new StringBuilder();
            StringBuilder strB = new StringBuilder();
            // A one-based item counter that gives ids such as powergroup1 and powergroup2. It is
            // also passed to dbfilter as the item's index, and each branch resets it.
            int j = 0;

            // Any other or empty loadfun matches no case, and every literal is left untouched.
            switch (loadfun) 
            {
                case "mangerlist":
                    List<admin_powergroup> ls = new GALVATRAPowerGroup().GetAll();
                    foreach (admin_powergroup m in ls)
                    {
                        j++;
                        string powername = HttpUtility.HtmlEncode(m.powername);
                        // Literal1 gets the filter items; Literal2 gets items that post to
                        // AdminSetting.aspx with the field powergroup and the group id, plus
                        // localized messages from GetText as quoted script arguments.
                        strA.Append("\t\t\t\t\t<li><a class=\"menuclick\" id=\"powergroup" + j + "\" href=\"#body\" onclick=\"javascript:dbfilter('powergroup','powergroup'," + m.id + "," + j + "," + PowerNum + ",'selectform','selectall','check_all')\" title=\"" + powername + "\" hidefocus=\"true\">" + powername + "</a></li>");
                        strB.Append("\t\t\t\t\t<li><a class=\"menuclick\" href=\"#body\" onclick=\"javascript:callrun('AdminSetting.aspx?Action=setting','selectinfoid',true,'powergroup'," + m.id + ",'Load.aspx?','" + GALVATRACommon.GetText("update_messok") + "','" + GALVATRACommon.GetText("select_no") + "',true,'" + GALVATRACommon.GetText("run_ok") + "','" + GALVATRACommon.GetText("run_no") + "','selectform','selectall','check_all');\" title=\"" + powername + "\" hidefocus=\"true\">" + powername + "</a></li>");
                    }
                    Literal1.Text = strA.ToString();
                    Literal2.Text = strB.ToString();
                    break;

                case "lanpacklist":
                    // Language pack types come from JSON, and the columns are used by position:
                    // column 0 is the id passed to dbfilter and column 1 is the title and text
                    // shown.
                    DataTable dt1 = GALVATRAJson.Json2Dtb(GALVATRACommon.LanPackType());
                    strA = new StringBuilder();
                    j = 0;
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        j++;
                        DataRow d1 = dt1.Rows[i];
                        strA.AppendLine("<li><a class=\"menuclick\" id=\"typeid" + j + "\" href=\"#body\" onclick=\"javascript:dbfilter('typeid','typeid','" + d1[0] + "'," + j + ",7,'selectform','selectall','check_all')\" title=\"" + d1[1] + "\" hidefocus=\"true\">" + d1[1] + "</a></li>");
                    }
                    Literal3.Text = strA.ToString();
                    break;

                case "articlelist":
                case "modelarticlelist":
                    GALVATRADocumentLabel bllDc = new GALVATRADocumentLabel();
                    // Both article list modes share this branch. Labels are limited by the mid
                    // query value, 0 when absent.
                    List<document_label> lst = bllDc.GetList(UrlOper.GetInt("mid", 0));
                    // The total is stored before the loop so every item passes the same count. For
                    // example, three labels give articlelabel1 to articlelabel3, each calling
                    // dbfilter with its index and 3.
                    dclabelnum = lst.Count;
                    strA = new StringBuilder();
                    j = 0;
                    foreach (document_label md in lst)
                    {
                        j++;
                        string labelname = HttpUtility.HtmlEncode(md.labelname);
                        strA.AppendLine("\t\t\t\t\t<li><a class=\"menuclick\" id=\"articlelabel" + j + "\" href=\"#body\" onclick=\"javascript:dbfilter('articlelabel','dlid','" + md.dlid + "'," + j + "," + dclabelnum + ",'selectform','selectall','check_all')\" title=\"" + labelname + "\" hidefocus=\"true\">" + labelname + "</a></li>");
                    }
                    Literal4.Text = strA.ToString();
                    break;

                case "memberlist":
                    GALVATRAMemberClass bllRank = new GALVATRAMemberClass();
                    List<member_class> mla = bllRank.GetAll();
                    // The rank count is passed to every filter item as the total, in the same way
                    // as the label count.
                    pubnum = mla.Count;
                    strA = new StringBuilder();
                    strB = new StringBuilder();
                    j = 0;
                    foreach (member_class md in mla)
                    {
                        j++;
                        string rankname = HttpUtility.HtmlEncode(md.rankname);
                        strA.AppendLine("<li><a class=\"menuclick\" id=\"mcid" + j + "\" href=\"#body\" onclick=\"javascript:dbfilter('mcid','mcid','" + md.mcid + "'," + j + "," + pubnum + ",'selectform','selectall','check_all')\" title=\"" + rankname + "\" hidefocus=\"true\">" + rankname + "</a></li>");
                        // These items post to UserMemberSetting.aspx with the field mcid and the
                        // rank id, acting on rows chosen through memberselectinfoid.
                        strB.AppendLine("<li><a class=\"menuclick\" href=\"#body\" onclick=\"javascript:callrun('UserMemberSetting.aspx?action=setting','memberselectinfoid',true,'mcid'," + md.mcid + ",'Load.aspx?','" + GALVATRACommon.GetText("update_messok") + "','" + GALVATRACommon.GetText("select_no") + "',true,'" + GALVATRACommon.GetText("run_ok") + "','" + GALVATRACommon.GetText("run_no") + "','selectform','selectall','check_all');\" title=\"" + rankname + "\" hidefocus=\"true\">" + rankname + "</a></li>");
                    }
                    Literal5.Text = strA.ToString();
                    // Literal5 holds the rank filter items and Literal6 holds the batch-setting
                    // items.
                    Literal6.Text = strB.ToString();
                    break;

                default:
                    break;
            }
        }
    }
}
