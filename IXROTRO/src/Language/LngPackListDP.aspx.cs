/*
 * Serves language-pack list data for the admin grid, in one of two modes picked by the request.
 * With no form fields it writes only the number of matching packs and ends. With posted form
 * fields it sorts the matches, cuts out one page and writes the page as HTML rows. Matches are
 * always limited to the current language, plus the typeid and lockin query values. Sort and paging
 * settings are read from the request on each call and fall back to the field defaults.
 */
using System;
using System.Text;
using MySoft;
using MySoft.Data;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Language
{
	/// <summary>
	///ListDP 主页面代码。
	/// </summary>
	public class LngPackListDP : AdminPage
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			_bllAdmin.CheckIsLogin();
			if (Page.IsPostBack) { return; }

		    _typeid = UrlOper.GetInt("typeid", _typeid);
		    _lockin = UrlOper.GetInt("lockin", _lockin);
			var list = new SourceList<GALVATRA.Model.lngpack>();

			// There are four filter cases. If both values are zero, every pack is kept. A lockin
			// of 2 selects unlocked packs (lockin 0), and any other nonzero lockin selects locked
			// packs (lockin 1). For example, typeid=3&lockin=2 keeps type 3 packs with lockin 0,
			// and typeid=0&lockin=1 keeps locked packs of every type.
			if (_typeid == 0 && _lockin == 0)
				list = _bllLngPack.GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
			else if (_typeid != 0 && _lockin != 0)
				list = _lockin != 2 ? _bllLngPack.GetAll().FindAll(p => p.typeid == _typeid && p.lockin == 1 && p.lng == GALVATRACommon.Lng) : _bllLngPack.GetAll().FindAll(p => p.typeid == _typeid && p.lockin == 0 && p.lng == GALVATRACommon.Lng);
			else if (_typeid != 0)
				list = _bllLngPack.GetAll().FindAll(p => p.typeid == _typeid && p.lng == GALVATRACommon.Lng);
			else
				list = _lockin == 2 ? _bllLngPack.GetAll().FindAll(p => p.lockin == 0 && p.lng == GALVATRACommon.Lng) : _bllLngPack.GetAll().FindAll(p => p.lockin == 1 && p.lng == GALVATRACommon.Lng);

		    var totalcount = list.Count;

			// A request with no form fields is treated as a count query. The bare number is
			// written and Response.End stops the page, so the HTML below is only built for posted
			// requests.
			if (Request.Form.Count == 0)
			{
				Response.Write(totalcount);
				Response.End();
			}

			var sb = new StringBuilder();

			if (totalcount > 0)
			{
				// Both sort values must be present to replace the defaults lpid and asc; if only
				// one is sent, neither is used. Any limitclass other than asc sorts descending.
				if (!GALVATRAPage.GetString("limitkey").StrIsNullOrEmpty() && !GALVATRAPage.GetString("limitclass").StrIsNullOrEmpty())
				{
					_limitkey = GALVATRAPage.GetString("limitkey");
					_limitclass = GALVATRAPage.GetString("limitclass");
				}

				var prope = _limitclass == "asc" ? new SortProperty(_limitkey).Asc : new SortProperty(_limitkey).Desc;

				var defaultComparer = new SortComparer<GALVATRA.Model.lngpack>(prope);

				list = list.Sort(defaultComparer);


				// Page size and offset default to 0 when absent, so a request without MaxPerPage
				// yields no rows.
				_maxperpage = UrlOper.GetInt("MaxPerPage", _maxperpage);
				_minpageid = UrlOper.GetInt("MinPageid", _minpageid);

                //分页
                int start = Math.Min(_minpageid, list.Count);
                // The offset is clamped to the list length and the count to what remains. With 25
                // matches, MinPageid=20 and MaxPerPage=10, the range is items 20 to 24 (5 rows).
                // With MinPageid=30, start becomes 25 and no rows are taken.
                foreach (GALVATRA.Model.lngpack model in list.GetRange(start, Math.Min(_maxperpage, list.Count - start)))
                {
                    var onclickreps = string.Empty;
                    // Users with the lanpackedit right get a double-click handler that opens the
                    // edit page for this lpid through the parent frame. freshid is a random number
                    // built in the browser.
                    if (_bllAdmin.powercheck("system", "lanpackedit")) {
                        onclickreps = " ondblClick=\"javascript:parent.onbotton('" + GetText("language_edit_title") + "','Language/LngPackUpdate.aspx?lpid=" + model.lpid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'lngpack" + model.lpid + "',self.frameElement.getAttribute('name'));\"";
                    }


                    sb.AppendLine(@"<div class=""infolist"" onselectstart=""return false;"" title=""" + model.keycode + "-" + HTML.NoHTML(model.langstr) + @""""+ onclickreps + @">");

                    sb.AppendLine(@"	<table border=""0"" style=""border-collapse:collapse"" width=""100%"" bordercolor=""#FFFFFF"">");

                    sb.AppendLine(@"		<tr>");

                    sb.AppendLine(@"			<td width=""4%"">");

					// Only unlocked packs (lockin 0) get a selectinfoid checkbox, so only they can
					// be selected on the page.
					if (model.lockin == 0)
					{
					sb.AppendLine(@"<input type=""checkbox"" name=""selectinfoid"" value=""" + model.lpid + @""">");
					}

					sb.AppendLine(@"</td>");

					

					sb.AppendLine(@"			<td width=""5%"">" + model.lpid + "</td>");

	

					// Text columns are shortened with CutStrByte, while the full keycode and
					// markup-stripped langstr stay in the row's title attribute.
					sb.AppendLine(@"			<td width=""21%"">" + model.title.CutStrByte(15) + "</td>");

	

					sb.AppendLine(@"			<td width=""18%"">" + model.keycode + "</td>");

	

					sb.AppendLine(@"			<td width=""42%"">" + HTML.NoHTML(model.langstr).CutStrByte(32) + "</td>");

					sb.AppendLine(@"			<td width=""10%"" id=""infotype"">");

					// This is the same permission check as the double-click handler; without the
					// right, the action cell stays empty.
					if (_bllAdmin.powercheck("system", "lanpackedit"))
					{
					sb.AppendLine(@"				<table>");

					sb.AppendLine(@"					<tr>");

					sb.AppendLine(@"						<td><a class=""setedit"" onclick=""javascript:parent.onbotton('" + GetText("language_edit_title") + "','Language/LngPackUpdate.aspx?lpid=" + model.lpid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'lngpack" + model.lpid + "',self.frameElement.getAttribute('name'));\" id=\"lngpack" + model.lpid + "\" href=\"#body\" title=\"" + GetText("language_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");

					sb.AppendLine(@"					</tr>");

					sb.AppendLine(@"				</table>");

					}

					sb.AppendLine(@"			</td>");

					sb.AppendLine(@"		</tr>");

					sb.AppendLine(@"	</table>");

					sb.AppendLine(@"</div>");
                }
			}
			else
			{
				sb.AppendLine(@"<div class=""infolist"">");

				sb.AppendLine(@"	<table border=""0"" style=""border-collapse:collapse"" width=""100%"" bordercolor=""#FFFFFF"">");

				sb.AppendLine(@"		<tr>");

				sb.AppendLine(@"			<td align=""center"">" + GetText("list_nothing_title") + "</td>");

				sb.AppendLine(@"		</tr>");

				sb.AppendLine(@"	</table>");

				sb.AppendLine(@"</div>");
            }

            Response.Write(sb);
		}

		readonly GALVATRAAdmin _bllAdmin = new GALVATRAAdmin();       
		readonly GALVATRALngPack _bllLngPack = new GALVATRALngPack();
        int _maxperpage;
        int _minpageid;
        string _limitkey = "lpid";
        string _limitclass = "asc";
        int _typeid;
        int _lockin;
	}
}
