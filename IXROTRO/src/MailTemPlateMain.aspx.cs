/*
 * Lists templates as selectable checkbox rows. It reads display settings from the request and
 * keeps templates of the requested styleclass in the current language. It renders one row per
 * template into Literal1, or a single empty-list row when none match. All matching rows are shown
 * at once, with no paging.
 */
using System;
using System.Text;
using System.Web.UI.WebControls;
using MySoft.Data;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.AdminSoft
{
	public class MailTemPlateMain : AdminPage
	{
        readonly GALVATRAAdmin _bllAdmin = new GALVATRAAdmin();
        readonly GALVATRATemplates _bllTemplates = new GALVATRATemplates();
        protected int Styleclass;
        protected Literal Literal1;
        protected string Inputtext = string.Empty;
        protected string Typeclass = string.Empty;

		protected void Page_Load(object sender, EventArgs e) 
		{
            _bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) { return; }
            
			// inputtext, typeclass, digheight and IframeName are stored in page fields and not
			// used further in this handler.
			Inputtext=GALVATRAPage.GetString("inputtext");
			
			Typeclass=GALVATRAPage.GetString("typeclass");

          
            // styleclass defaults to 0 when absent, which then selects templates whose styleclass
            // is 0.
            Styleclass = UrlOper.GetInt("styleclass", 0);
   
            DigHeight=UrlOper.GetInt("digheight",0);

            IframeName = GALVATRAPage.GetString("IframeName");

            LoadUrl = "";

            SourceList<templates> list = _bllTemplates.GetAll().FindAll(p => p.styleclass == Styleclass && p.lng == GALVATRACommon.Lng); ;


            var sb = new StringBuilder();

            if (list.Count > 0)
            {

                foreach (templates model in list)
                {

                    //记录

                    #region 记录

                    sb.AppendLine(@"	<div class=""infolist gallery clearfix"">");

                    sb.AppendLine(@"		<table border=""0""  style=""border-collapse:collapse"" width=""100%"" bordercolor=""#FFFFFF"">");

                    sb.AppendLine(@"			<tr>");

                    sb.AppendLine(@"				<td width=""5%"">");

                    // Each checkbox uses tmid as its element id and the template code as its
                    // value, and passes both to alselected when clicked.
                    sb.AppendLine(@"					<input type=""checkbox"" id=""" + model.tmid + @""" name=""selectinfoid"" value=""" + model.templatecode + @""" onclick=""alselected('" + model.tmid + @"',this.value,'selected');"">");

                    sb.AppendLine(@"				</td>");

                    sb.AppendLine(@"				<td width=""75%"" id=""left"" class=""padding-left3"">" + model.templatename + "（" + model.templatecode + "）</td>");

                    sb.AppendLine(@"				<td width=""20%"">" + model.addtime + "</td>");

                    sb.AppendLine(@"			</tr>");

                    sb.AppendLine(@"		</table>");

                    sb.AppendLine(@"	</div>");

                    #endregion
                }
            }
            else
            {
                sb.AppendLine(@"	<div class=""infolist"">");

                sb.AppendLine(@"		<table border=""0"" style=""border-collapse:collapse"" width=""100%"" bordercolor=""#FFFFFF"">");

                sb.AppendLine(@"			<tr>");

                sb.AppendLine(@"				<td align=""center"">" + GetText("list_nothing_title") + "</td>");

                sb.AppendLine(@"			</tr>");

                sb.AppendLine(@"		</table>");

                sb.AppendLine(@"	</div>");

            }
            Literal1.Text = sb.ToString();
        }

	}
}
