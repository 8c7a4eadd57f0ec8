/*
 * Handles admin actions on ad slot types, chosen by the Action value: setting one column on
 * several types, deleting types, updating one type or adding one. Page_Load checks the login,
 * reads Action and calls one handler. Each handler reads its inputs from the request, writes
 * "true" or "false", adds a log entry with the outcome and ends the response. An unknown Action
 * writes nothing.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;

using MySoft.Data;
using GALVATRA.Config;
using GALVATRA.Caches;
using GALVATRA.Model;
using RALDENO.Common;

using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    /// AdvertTypeSetting 广告类型设置
    /// </summary>
    public class AdvertTypeSetting : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAAdvertType bllAdvertType = new GALVATRAAdvertType();
        /// <summary>
        /// Replaced with a fresh object by the update and add handlers on each call.
        /// </summary>
        private advert_type modeladverttype = new advert_type();

        private string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before any action is dispatched.
            bllAdmin.CheckIsLogin();

            Action = GALVATRAPage.GetString("Action");

            if (Page.IsPostBack == true)
            {
                return;
            }

            // Matching is case-insensitive, and each case returns right after its handler.
            switch (Action.ToLower())
            {
                case "setting":
                    bllAdmin.CheckPower("communicate", "adverttypeedit");
                    SetSetting();
                    return;
                case "adverttypedel":
                    bllAdmin.CheckPower("communicate", "adverttypeedit");
                    AdvertTypeDel();
                    return;
                case "update":
                    bllAdmin.CheckPower("communicate", "adverttypeedit");
                    AdvertTypeUpdate();
                    return;
                case "add":
                    AdvertTypeAdd();
                    return;
            }
        }

        /// <summary>
        /// 设置广告类型设置
        /// </summary>
        private void SetSetting()
        {
            string dbname = GALVATRAPage.GetString("dbname");
            // The trailing comma is trimmed before splitting, so "3,5," becomes the ids 3 and 5.
            string atids = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
            string values = GALVATRAPage.GetString("value");

            string[] idarr = StringArray.SplitString(atids, ",");
            // The column name comes from dbname and must be letters, digits or underscores; the
            // null check runs first because Regex.IsMatch does not accept null. The value is
            // written to that column on every selected row, and success means at least one row
            // changed.
            if (dbname != null && Regex.IsMatch(dbname, "^\\w+$") && DbSession.Default.Update<advert_type>(new Field(dbname), values, advert_type._.atid.In(idarr)) > 0)
            {
                // The type cache is cleared only after a successful update.
                bllAdvertType.ClearCache();

                Response.Write("true");
                // The success entry records the id list; the failure entry records no ids.
                bllLog.Add(AdminName, GetText("adverttypemain_setting_log"), GetText("log_extra_ok") + " atid=" + atids);
            }
            else
            {
                Response.Write("false");
                bllLog.Add(AdminName, GetText("adverttypemain_setting_log"), GetText("log_extra_no"));
            }
            Response.End();
        }

        /// <summary>
        /// 广告类型删除
        /// </summary>
        private void AdvertTypeDel()
        {
            string atids = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');

            // Success means the delete reported more than zero affected rows.
            if (bllAdvertType.Delete(atids) > 0)
            {
                Response.Write("true");
                bllLog.Add(AdminName, GetText("adverttypemain_del_log"), GetText("log_extra_ok") + " atid=" + atids);
            }
            else
            {
                Response.Write("false");
                bllLog.Add(AdminName, GetText("adverttypemain_del_log"), GetText("log_extra_no"));
            }
            Response.End();
        }

        /// <summary>
        /// 广告类型修改
        /// </summary>
        private void AdvertTypeUpdate()
        {
            // A new model is built so nothing from an earlier call carries over; fields not set
            // here, such as isclass, are not taken from the request.
            modeladverttype = new advert_type();
            modeladverttype.lng = GALVATRAPage.GetString("lng");
            modeladverttype.adtypename = GALVATRAPage.GetString("adtypename");
            modeladverttype.content = GALVATRAPage.GetString("content");
            // A missing width or height falls back to 0, the default passed to UrlOper.GetInt.
            modeladverttype.width = UrlOper.GetInt("width", 0);
            modeladverttype.height = UrlOper.GetInt("height", 0);
            // atid picks the row to update; if it is missing the value is 0.
            modeladverttype.atid = UrlOper.GetInt("atid", 0);

            if (bllAdvertType.Update(modeladverttype) > 0)
            {
                Response.Write("true");
                bllLog.Add(AdminName, GetText("adverttypemain_edit_log"), GetText("log_extra_ok") + " adtypename=" + modeladverttype.adtypename);
            }
            else
            {
                Response.Write("false");
                bllLog.Add(AdminName, GetText("adverttypemain_edit_log"), GetText("log_extra_no"));
            }
            Response.End();
        }

        /// <summary>
        /// 广告类型添加
        /// </summary>
        private void AdvertTypeAdd()
        {
            modeladverttype = new advert_type();
            modeladverttype.lng = GALVATRAPage.GetString("lng");
            modeladverttype.adtypename = GALVATRAPage.GetString("adtypename");
            modeladverttype.content = GALVATRAPage.GetString("content");
            modeladverttype.width = UrlOper.GetInt("width", 0);
            modeladverttype.height = UrlOper.GetInt("height", 0);
            // New types start with isclass 1, which the list shows with the audit_ok icon, and
            // iscode 0; no atid is set.
            modeladverttype.isclass = 1;
            modeladverttype.iscode = 0;

            if (bllAdvertType.Add(modeladverttype) > 0)
            {
                Response.Write("true");
                bllLog.Add(AdminName, GetText("adverttypemain_add_log"), GetText("log_extra_ok") + " adtypename=" + modeladverttype.adtypename);
            }
            else
            {
                Response.Write("false");
                bllLog.Add(AdminName, GetText("adverttypemain_add_log"), GetText("log_extra_no"));
            }
            Response.End();
        }
    }
}
