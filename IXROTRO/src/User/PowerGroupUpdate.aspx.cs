/*
 * Builds the edit form for one power group. The group is loaded by Id, then menu links are
 * rendered as a three-level tree of checkboxes named powerlist[]. Top-level links (topmlid 0) are
 * walked in reverse order, each followed by its child rows and, beside each child, its own
 * children laid out seven per row. A box is pre-checked when its loadfun appears as a whole entry
 * in the group's pipe-separated powerlist. The finished markup is placed in Literal1.
 */
using System;
using System.Text;
using System.Data;

using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.User
{
    public class PowerGroupUpdate : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMenuLink bllMenuLink = new GALVATRAMenuLink();
        GALVATRAPowerGroup bllPowerGroup = new GALVATRAPowerGroup();
       /// <summary>
       /// 对象
       /// </summary>
        public admin_powergroup modelPowerGroup = new admin_powergroup();
        public int Id = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Id is read before the postback check, so it is also set on postbacks, where no
            // markup is built.
            Id = UrlOper.GetInt("Id", Id);

            if (Page.IsPostBack)
                return;

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            modelPowerGroup = bllPowerGroup.GetModel(Id);

            var rows = bllMenuLink.GetAll().FindAll(p => p.topmlid == 0);
            var sb = new StringBuilder();

            // Walking from the last index down renders the top-level links in reverse of the order
            // GetAll returns.
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                var row = rows[i];

                sb.AppendLine("								<tr>");
                sb.AppendLine("									<td colspan=\"4\" style=\"padding:5px 5px 5px 0px;\">");

                // Both strings are wrapped in pipes so that only whole entries match. For example,
                // powerlist "ab|cd" gives "|ab|cd|", which does not contain "|b|", so a link with
                // loadfun "b" stays unchecked.
                if (("|" + modelPowerGroup.powerlist + "|").Contains("|" + row.loadfun + "|"))
                {
                    sb.AppendLine("										<input type=\"checkbox\" name=\"powerlist[]\" CHECKED value=\"" + row.loadfun + "\" id=\"powerlist\">");
                }
                else
                {
                    sb.AppendLine("										<input type=\"checkbox\" name=\"powerlist[]\" value=\"" + row.loadfun + "\" id=\"powerlist\">");
                }
                sb.AppendLine("										<b>" + row.menuname + "</b>  <span class=\"cautiontitle\">" + GetText("grouplist_add_powerlist_mess") + "</span>");
                sb.AppendLine("									</td>");
                sb.AppendLine("								</tr>");

                // Children are links whose topmlid equals the parent's mlid. GetAll is called
                // again for each level and each parent.
                var r1 = bllMenuLink.GetAll().FindAll(p => p.topmlid == row.mlid);

                foreach (var r in r1)
                {
                    sb.AppendLine("								<tr>");
                    sb.AppendLine("									<td colspan=\"1\" style=\"padding:5px 5px 5px 0px;\" valign=\"top\">");

                    if (("|" + modelPowerGroup.powerlist + "|").Contains("|" + r.loadfun + "|"))
                    {
                        sb.AppendLine("										<input type=\"checkbox\" name=\"powerlist[]\" CHECKED value=\"" + r.loadfun + "\" id=\"powerlist\"> " + r.menuname);
                    }
                    else
                    {
                        sb.AppendLine("										<input type=\"checkbox\" name=\"powerlist[]\" value=\"" + r.loadfun + "\" id=\"powerlist\"> " + r.menuname);
                    }
                    sb.AppendLine("									</td>");
                    sb.AppendLine("									<td colspan=\"3\">");
                    sb.AppendLine("										<table border=\"0\" cellspacing=\"0\" cellpadding=\"2\">");
                    sb.AppendLine("											<tr>");
                    //--
                    var rows3 = bllMenuLink.GetAll().FindAll(p => p.topmlid == r.mlid);
                    // inc counts the third-level cells. After cells 7, 14 and so on, the row is
                    // closed and a new one opened, so 10 entries give rows of 7 and 3.
                    int inc = 0;

                    foreach (GALVATRA.Model.menulink row3 in rows3)
                    {
                        sb.AppendLine("												<td style=\"padding:5px 5px 5px 0px;\">");

                        if (("|" + modelPowerGroup.powerlist + "|").Contains("|" + row3.loadfun + "|"))
                        {
                            sb.AppendLine("													<input type=\"checkbox\" name=\"powerlist[]\" CHECKED value=\"" + row3.loadfun + "\" id=\"powerlist\"> " + row3.menuname);
                        }
                        else
                        {
                            sb.AppendLine("													<input type=\"checkbox\" name=\"powerlist[]\" value=\"" + row3.loadfun + "\" id=\"powerlist\"> " + row3.menuname);
                        }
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

                // A horizontal rule closes each top-level block.
                sb.AppendLine("								<tr>");
                sb.AppendLine("									<td colspan=\"4\"><hr></td>");
                sb.AppendLine("								</tr>");
            }

            Literal1.Text = sb.ToString();
        }
    }
}
