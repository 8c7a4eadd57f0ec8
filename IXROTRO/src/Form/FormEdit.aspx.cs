/*
 * Fills the settings page of one form group, chosen by id in the query string, on its first
 * request. Literal1 receives a leading value-0 checkbox plus one checkbox per member class, each
 * checked when the group's purview holds that id. Literal2 receives the option list of submission
 * intervals, with the group's inputtime selected.
 */
using System;
using System.Data;
using System.Text;
using GALVATRA.Web;
using MySoft.Data;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Form
{
    #region 标题
	///<summary>
	///表单设置界面
	///</summary>
	#endregion
    public partial class FormEdit : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal2;
        #region 初始化模块常量
        //内容中心模块静态数据
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private int Id = 0;
        #endregion
        #region 模块私有成员方法
        GALVATRAFormGroup bllFormGroup =new GALVATRAFormGroup();
        public GALVATRA.Model.form_group modelformgroup = new GALVATRA.Model.form_group();
		protected void Page_Load(object sender, System.EventArgs e)
		{
            bllAdmin.CheckIsLogin();
            Id = RALDENO.Common.UrlOper.GetInt("id", Id);
		    if (this.Page.IsPostBack) 
			{
				return;
			}
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow=GALVATRAPage.GetString("iframeheightwindow");
            Tab="true";
			modelformgroup = bllFormGroup.GetModel(Id);

            var dataMemberClass = new GALVATRAMemberClass().GetAll();
            StringBuilder sbMemberClass = new StringBuilder();
            // purview is searched for the id wrapped in commas. A stored ",0,3,12," therefore
            // checks 0, 3 and 12, while a class with id 1 does not match inside 12.
            if (modelformgroup.purview.Contains(",0,"))
            { 
			    sbMemberClass.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;"); 
            }
            else 
            { 
			    sbMemberClass.AppendLine("                            <input type=\"checkbox\" value=\"0\" name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;"); 
            }
            foreach (GALVATRA.Model.member_class model in dataMemberClass)
            {
                string infoMemberClass=string.Empty;
                if (modelformgroup.purview.Contains("," + model.mcid + ","))
                {
                    infoMemberClass = " checked";
                }
                // The checkbox value is mcid, and the label is rankname, HTML-encoded.
                sbMemberClass.Append("<input type=\"checkbox\" " + infoMemberClass + " value=\"" + model.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(model.rankname) + "&nbsp;");
            }
			Literal1.Text=sbMemberClass.ToString();
			
			
			
            // TimeList rows carry a key and a name. The option whose key equals inputtime,
            // compared as text, is marked selected.
            var dataTimeList = GALVATRAJson.Json2Dtb(GALVATRACommon.TimeList());
			MyStringBuilder sbInputTimeList = new MyStringBuilder(); 
	        for (int i=0;i<dataTimeList.Rows.Count;i++)
			{
                var drinputtime =  dataTimeList.Rows[i];
				string varselect=string.Empty;
				if(drinputtime["key"].ToString()==modelformgroup.inputtime.ToString())
				{
					 MessageBox.SaveLog(drinputtime["key"]);
				varselect+=" selected";
				}
				sbInputTimeList.AppendLine("\t\t\t\t\t\t\t\t<option"+varselect+" value=\""+drinputtime["key"]+"\">"+drinputtime["name"].ToString()+"</option>");
			}
			Literal2.Text=sbInputTimeList.ToString();
        }
        #endregion
    }
}
