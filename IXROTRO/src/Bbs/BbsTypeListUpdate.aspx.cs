/*
 * Fills the category edit form. It loads the category named by the btid query value and renders
 * one purview checkbox per member class plus an all-members box. It also renders the input-time
 * options with the stored value selected. If no category has that btid, the method returns early,
 * leaving both literals empty and modelbbstypelist as a new blank model.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using RALDENO.Common;
using GALVATRA.Web;
using GALVATRA.Pager;
using MySoft.Data;
namespace IXROTRO.AdminSoft.Bbs
{
    public partial class BbsTypeListUpdate : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRABbsTypeList bllBbsTypeList = new GALVATRABbsTypeList();
        protected GALVATRA.Model.bbs_typelist modelbbstypelist = new GALVATRA.Model.bbs_typelist();
        private int Id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            //验证是否登录
            bllAdmin.CheckIsLogin();
            // btid is read before the postback check, so Id is set on every request.
            Id = UrlOper.GetInt("btid", Id);
            if (Page.IsPostBack)
                return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            GALVATRA.Model.bbs_typelist foundModel = bllBbsTypeList.GetModel(Id);
            if (foundModel == null)
                return;
            modelbbstypelist = foundModel;

            //开始处理权限
            StringBuilder strHTML = new StringBuilder();
            //调用类
            GALVATRA.Web.GALVATRAMemberClass b = new GALVATRA.Web.GALVATRAMemberClass();
            //读取会员列表组别
            SourceList<GALVATRA.Model.member_class> memberclasslist = b.GetAll();
            //权限判断
            if (modelbbstypelist.purview.Contains(",0,"))
            {
                // A ",0," entry in purview marks all members, and this box is checked when it is
                // present.
                strHTML.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            }
            else
            {
                strHTML.AppendLine("                            <input type=\"checkbox\" value=\"0\" name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            }
            string checked_member;
            foreach (var model in memberclasslist)
            {
                checked_member = string.Empty;
                // Ids are matched with commas on both sides. With purview ",3,12,", classes 3 and
                // 12 are checked, but 1 and 2 are not.
                if (modelbbstypelist.purview.Contains("," + model.mcid + ","))
                {
                    checked_member = " checked";
                }
                strHTML.Append("<input type=\"checkbox\" " + checked_member + " value=\"" + model.mcid + "\" name=\"purview\"/> " + HttpUtility.HtmlEncode(model.rankname) + "&nbsp;");
            }
            Literal1.Text = strHTML.ToString();

            //开始处理时间
            System.Data.DataTable json_dtb = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRA.Web.GALVATRACommon.TimeList());
            System.Data.DataRow drow;
            strHTML = new StringBuilder();
            for (int i = 0; i < json_dtb.Rows.Count; i++)
            {
                drow = json_dtb.Rows[i];
                checked_member = string.Empty;
                // Keys are compared as strings with inputtime, so an inputtime of 30 selects the
                // row whose key is "30"; if none matches, no option is marked selected.
                if (drow["key"].ToString() == modelbbstypelist.inputtime.ToString())
                {
                    checked_member = " selected";
                }
                strHTML.AppendLine("								<option" + checked_member + " value=\"" + drow["key"] + "\">" + drow["name"] + "</option>");
            }

            Literal2.Text = strHTML.ToString();
        }
    }
}
