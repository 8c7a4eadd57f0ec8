/*
 * Renders the edit form for one calling entry. Page_Load loads the entry named by cid and fills
 * two Literal controls with option tags: one lists types, the other lists the styles belonging to
 * the entry's type. Both lists come from the two "||"-separated JSON parts of
 * GALVATRACommon.CallType, with the entry's current type and style pre-selected.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using MySoft.Data;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.CallMain
{
    public class CallUpdate : AdminPage
    {
        protected Literal Literal1;
        protected Literal Literal2;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRACalling bllCalling = new GALVATRACalling();
        public calling modelCalling = new calling();
        int Id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Id, still 0 at this point, is passed as the default for cid.
            Id = UrlOper.GetInt("cid", Id);
            if (Page.IsPostBack) { return; }
            // These base-page values are set only on the first request, because a postback returns
            // above them.
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            modelCalling = bllCalling.GetModel(Id);

            string[] calldata = StringArray.SplitString(GALVATRACommon.CallType(), "||");
            DataTable detable = GALVATRAJson.Json2Dtb(calldata[0]);
            MyStringBuilder strbuilder = new MyStringBuilder();
            for (int i = 0; i < detable.Rows.Count; i++)
            {
                DataRow dr = detable.Rows[i];
                string selected = string.Empty;
                // Only the option whose Key parses through TypeCon.StrToInt to the entry's type
                // gets the selected attribute.
                if (TypeCon.StrToInt(dr["Key"].ToString()) == modelCalling.type && modelCalling.type != null) { selected = " selected"; }
                // Type names from part 0 go through GetText, while style names from part 1 below
                // are written as they are.
                strbuilder.AppendLine("\t\t\t\t\t\t\t\t<option " + selected + " value=\"" + dr["key"] + "\">" + GetText(dr["name"].ToString()) + "</option>");
            }
            #region 第二级菜单样式
            Literal1.Text = strbuilder.ToString();
            strbuilder = new MyStringBuilder();
            // Only style rows whose pid equals the entry's type are listed, the same filter the
            // callstyle action of CallSetting uses; for type 2 the filter is " pid=2". Unlike that
            // action, no value 0 option is added here.
            DataRow[] calldatarow = GALVATRAJson.Json2Dtb(calldata[1]).Select(" pid=" + modelCalling.type);
            for (int i = 0; i < calldatarow.Length; i++)
            {
                string selected = string.Empty;
                if (TypeCon.StrToInt(calldatarow[i]["Key"].ToString()) == modelCalling.style && modelCalling.style != null) { selected = " selected"; }
                strbuilder.AppendLine("<option" + selected + " value=\"" + calldatarow[i]["Key"] + "\">" + calldatarow[i]["Name"] + "</option>");
            }
            #endregion
            Literal2.Text = strbuilder.ToString();
        }
    }
}
