/*
 * Prepares the edit form for one language pack by loading the record named by lpid and building
 * the options for its type selector. The type list comes from a JSON string turned into a table:
 * the first column holds the type id and the second the label. The option matching the pack's
 * typeid is marked selected, and the resulting HTML goes into Literal1.
 */
using System;
using System.Data;
using System.Text;
using System.Web.UI.WebControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Language
{
    /// <summary>
    ///Update 主页面代码。
    /// </summary>
    public class LngPackUpdate : AdminPage
    {
        protected Literal Literal1;
        readonly GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        readonly GALVATRALngPack bllLngPack = new GALVATRALngPack();
		int Id = 0;
		public GALVATRA.Model.lngpack modelLngPack = new GALVATRA.Model.lngpack();

		protected void Page_Load(object sender, EventArgs e)
		{
			bllAdmin.CheckIsLogin();

			// lpid is read on every request, postbacks included, and stays 0 when absent.
			Id = UrlOper.GetInt("lpid", Id);

			if (Page.IsPostBack) { return; }

	       	IframeName=GALVATRAPage.GetString("iframename");//显示WebBrower用的

			IframeHeightWindow=GALVATRAPage.GetString("iframeheightwindow");

			Tab = "true";
			
			modelLngPack = bllLngPack.GetModel(Id);
			
			var dt_List = GALVATRAJson.Json2Dtb(GALVATRACommon.LanPackType());

			var sb = new StringBuilder();

			for (var i = 0; i < dt_List.Rows.Count; i++)
			{
				var row = dt_List.Rows[i];

				var selected=string.Empty;

				if (modelLngPack.typeid == TypeCon.StrToInt(row[0].ToString())) { selected = " selected "; }

				sb.AppendLine(@"<option " + selected + @" value=""" + row[0] + @""">" + row[1] + "</option>");
			}

			Literal1.Text = sb.ToString();

		}

	}
}
