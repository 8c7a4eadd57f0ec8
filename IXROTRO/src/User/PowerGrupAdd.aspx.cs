/*
 * Builds the blank form for adding a power group. It uses the same three-level menu tree as
 * PowerGroupUpdate: top-level links in reverse order, their children one per row, and third-level
 * links seven per row. Every checkbox is rendered pre-checked, because no stored powerlist exists
 * yet. The boxes are named powerlist[], the field the add action in PowerGroupSetting reads and
 * joins with pipes. Only the login is checked here; no power check is made.
 */
using System;
using System.Text;
using System.Data;

using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.User
{
    public class PowerGrupAdd : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMenuLink bllMenuLink = new GALVATRAMenuLink();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            if (Page.IsPostBack)
                return;

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            var rows = bllMenuLink.GetAll().FindAll(p => p.topmlid == 0);
            var sb = new StringBuilder();

            // Top-level links (topmlid 0) are rendered from the last index to the first.
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                var row = rows[i];

                sb.AppendLine("								<tr>");
                sb.AppendLine("									<td colspan=\"4\" style=\"padding:5px 5px 5px 0px;\">");
                // CHECKED is unconditional, so a new group starts with every menu link selected
                // unless boxes are cleared.
                sb.AppendLine("										<input type=\"checkbox\" name=\"powerlist[]\" CHECKED value=\"" + row.loadfun + "\" id=\"powerlist\">");
                sb.AppendLine("										<b>" + row.menuname + "</b>  <span class=\"cautiontitle\">" + GetText("grouplist_add_powerlist_mess") + "</span>");
                sb.AppendLine("									</td>");
                sb.AppendLine("								</tr>");

                // Child links are those whose topmlid equals this parent's mlid, read with a fresh
                // GetAll call.
                var r1 = bllMenuLink.GetAll().FindAll(p => p.topmlid == row.mlid);

                foreach (var r in r1)
                {
                    sb.AppendLine("								<tr>");
                    sb.AppendLine("									<td colspan=\"1\" style=\"padding:5px 5px 5px 0px;\" valign=\"top\">");
                    sb.AppendLine("										<input type=\"checkbox\" name=\"powerlist[]\" CHECKED value=\"" + r.loadfun + "\" id=\"powerlist\"> " + r.menuname);
                    sb.AppendLine("									</td>");
                    sb.AppendLine("									<td colspan=\"3\">");
                    sb.AppendLine("										<table border=\"0\" cellspacing=\"0\" cellpadding=\"2\">");
                    sb.AppendLine("											<tr>");
                    //--
                    var rows3 = bllMenuLink.GetAll().FindAll(p => p.topmlid == r.mlid);
                    // inc counts the third-level cells. After cells 7, 14 and so on, a new row
                    // starts, so 9 entries give rows of 7 and 2.
                    int inc = 0;

                    foreach (GALVATRA.Model.menulink row3 in rows3)
                    {
                        sb.AppendLine("												<td style=\"padding:5px 5px 5px 0px;\">");
                        sb.AppendLine("													<input type=\"checkbox\" name=\"powerlist[]\" CHECKED value=\"" + row3.loadfun + "\" id=\"powerlist\"> " + row3.menuname);
                        sb.AppendLine("												</td>");

                        if (inc % 7 == 6)
                        {
                            sb.AppendLine("											</tr><tr>");
                        }

                        inc = inc + 1;
                    }
                    //--
                    sb.AppendLine("											</tr>");
                    sb.AppendLine("										</table>");
                    sb.AppendLine("									</td>");
                    sb.AppendLine("								</tr>");
                }

                // A horizontal rule separates each top-level block from the next.
                sb.AppendLine("								<tr>");
                sb.AppendLine("									<td colspan=\"4\"><hr></td>");
                sb.AppendLine("								</tr>");
            }

            // The whole tree is written into Literal1 as one string.
            Literal1.Text = sb.ToString();
        }
    }
}
