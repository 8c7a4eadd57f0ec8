/*
 * Handles the admin actions for model attributes, chosen by the Action request value and answered
 * with plain "true" or "false" text; each of the five cases ends the response with Response.End.
 * Deleting and reordering write to existing attribute rows, and reordering pairs the infoid and
 * pid lists posted by the attribute list page. Adding checks the field name, may add a matching
 * column to document_attr through ALTER TABLE, and then stores the attribute row. Updating
 * rewrites the descriptive fields of one row, and checkattrname reports an ExistField result for a
 * name and model.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using RALDENO.Common;
using System.Data.SqlClient;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Model
{
    /// <summary>
    /// 设置属性
    /// </summary>
    public class ModelAttSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModelAtt bllModelAtt = new GALVATRAModelAtt();
        /// <summary>
        /// The add and update cases each assign a new instance here before filling it.
        /// </summary>
        model_att modelModelAtt = new model_att();
        /// <summary>
        /// Action is read on every load, postback or not, and matched in lower case, so "DelAttr"
        /// runs the same case as "delattr". A value matching no case writes nothing.
        /// </summary>
        private string Action = string.Empty;        
                
        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (!Page.IsPostBack)
            {
                string innerid;
                string[] array;
                string[] moenarray;
                int j;        
                switch (Action.ToLower())
                {        
                    case "delattr":
                        // Deleting requires modeledit power before any input is read.
                        bllAdmin.CheckPower("article", "modeledit");
                        string delInnerId = GALVATRAPage.GetString("selectinfoid");
                        // The trailing comma is trimmed, so "3,5," becomes "3,5". The whole list
                        // is then passed to Delete in one call.
                        innerid = delInnerId.TrimEnd(',');                        
                        int int_delinfo = bllModelAtt.Delete(innerid);
                        // A Delete result above 0 counts as success. The id list is logged either
                        // way.
                        if (int_delinfo > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, base.GetText("modelmanage_attr_log_del"), base.GetText("log_extra_ok") + " aid=" + innerid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, base.GetText("modelmanage_attr_log_del"), base.GetText("log_extra_no") + " " + innerid);
                        }
                        Response.End();
                        break;
                    case "attrsort":
                        // Reordering also requires modeledit power before any input is read.
                        bllAdmin.CheckPower("article", "modeledit");
                        string pid = GALVATRAPage.GetString("infoid");
                        innerid = pid.TrimEnd(',');
                        string orderID = GALVATRAPage.GetString("pid");
                        string order = orderID.TrimEnd(',');
                        // Item j of the aid list is paired with item j of the pid list. For
                        // example, infoid "4,9," and pid "1,2," set aid 4 to pid 1 and aid 9 to
                        // pid 2.
                        array = StringArray.SplitString(innerid, ",");
                        moenarray = StringArray.SplitString(order, ",");
                        // The loop runs over the aid list, so the pid list needs at least as many
                        // items; otherwise indexing moenarray throws.
                        for (j = 0; j < array.Length; j++)
                        {
                            DbSession.Default.Update<model_att>(model_att._.pid, moenarray[j], model_att._.aid == array[j]);
                        }
                        // Called once after the whole loop, not once per row.
                        bllModelAtt.ClearCache();
                        // Success is written and logged without checking the results of the
                        // individual updates.
                        bllLog.Add(AdminName, base.GetText("modelmanage_attr_log_sort"), base.GetText("log_extra_ok"));
                        Response.Write("true");
                        Response.End();
                        break;
                    case "add":
                        #region 表单增加和修改字段操作
                        {
                            string attrName = GALVATRAPage.GetString("attrname");
                            string inputType = GALVATRAPage.GetString("inputtype");
                            // The name is spliced into the ALTER TABLE text below, so anything
                            // other than a plain identifier gets "false" before any check or
                            // write.
                            if (!IsSafeFieldName(attrName))
                            {
                                Response.Write("false");
                                Response.End();
                                // Response.End comes before this break, so the rest of the case is
                                // never reached on this path.
                                break;
                            }
                            int modelid = UrlOper.GetInt("mid", 0);
                            // Two ExistField checks gate the column creation: this one, keyed by
                            // input type, must return -1, and the next one, keyed by model id,
                            // must return -2. Otherwise no column is added, but the attribute row
                            // below is still stored.
                            int existfield = bllModelAtt.ExistField(attrName, inputType);
                            int attlengther = 0;
                            if (existfield == -1)
                            {
                                if (bllModelAtt.ExistField(attrName, modelid) == -2)
                                {
                                    // FormType supplies the input-type table as JSON. Each row
                                    // gives a Key, the column type text in Alter, and a length in
                                    // VarLong.
                                    DataTable attrType = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
                                    for (int a = 0; a < attrType.Rows.Count; a++)
                                    {
                                        DataRow attrTypeRows = (DataRow)attrType.Rows[a];
                                        // Only the row whose Key equals the requested input type
                                        // is used, and the break after its switch ends the scan.
                                        // If no row matches, no column is added and attlengther
                                        // stays 0.
                                        if (attrTypeRows["Key"].ToString() == inputType)
                                        {
                                            // The length is stored on the attribute record even
                                            // for types whose ALTER statement does not use it.
                                            attlengther = TypeCon.StrToInt(attrTypeRows["VarLong"].ToString());
                                            switch (attrTypeRows["Key"].ToString())
                                            {
                                                case "string":
                                                case "img":
                                                case "addon":
                                                case "video":
                                                case "select":
                                                case "radio":
                                                case "checkbox":
                                                case "selectinput":
                                                    // Length-bearing types put VarLong in parentheses.
                                                    // For example, a row with Alter "VARCHAR" and
                                                    // VarLong 100, with the name color, adds column
                                                    // color to document_attr as varchar( 100 ).
                                                    string strSql1 = "ALTER TABLE `document_attr` ADD `" + attrName + "` " + attrTypeRows["Alter"].ToString().ToLower() + "( " + attrTypeRows["VarLong"] + " );";
                                                    DbSession.Default.FromSql(strSql1).Execute();
                                                    break;
                                                case "text":
                                                case "editor":
                                                case "htmltext":
                                                    // Text-like types use the Alter type alone, with no
                                                    // length.
                                                    string strSql2 = "ALTER TABLE `document_attr` ADD `" + attrName + "` " + attrTypeRows["Alter"].ToString().ToLower() + ";";
                                                    DbSession.Default.FromSql(strSql2).Execute();
                                                    break;
                                                case "int":
                                                    // With DEFAULT 0, rows already in document_attr read
                                                    // 0 in the new column rather than NULL.
                                                    string strSql3 = "ALTER TABLE `document_attr` ADD `" + attrName + "` " + attrTypeRows["Alter"].ToString().ToLower() + " DEFAULT 0;";
                                                    DbSession.Default.FromSql(strSql3).Execute();
                                                    break;
                                                // float, decimal and datetime build the same
                                                // statement shape as the text types. A Key outside
                                                // every case listed here runs no ALTER.
                                                case "float":
                                                    string strSql4 = "ALTER TABLE `document_attr` ADD `" + attrName + "` " + attrTypeRows["Alter"].ToString().ToLower() + ";";
                                                    DbSession.Default.FromSql(strSql4).Execute();
                                                    break;
                                                case "decimal":
                                                    string strSql5 = "ALTER TABLE `document_attr` ADD `" + attrName + "` " + attrTypeRows["Alter"].ToString().ToLower() + ";";
                                                    DbSession.Default.FromSql(strSql5).Execute();
                                                    break;
                                                case "datetime":
                                                    string strSql6 = "ALTER TABLE `document_attr` ADD `" + attrName + "` " + attrTypeRows["Alter"].ToString().ToLower() + ";";
                                                    DbSession.Default.FromSql(strSql6).Execute();
                                                    break;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }

                            #region 字段增加信息
                            // The attribute row is stored whether or not a column was added above.
                            // New rows start at pid 50 in the sort order, with issys 0.
                            modelModelAtt = new model_att();
                            modelModelAtt.pid = 50;
                            modelModelAtt.mid = modelid;
                            modelModelAtt.typename = GALVATRAPage.GetString("typename");
                            modelModelAtt.typeremark = GALVATRAPage.GetString("typeremark");
                            modelModelAtt.attrname = attrName;
                            modelModelAtt.inputtype = inputType;
                            modelModelAtt.attrvalue = GALVATRAPage.GetString("attrvalue");
                            modelModelAtt.attrsize = UrlOper.GetInt("attrsize", 0);
                            modelModelAtt.attrrow = UrlOper.GetInt("attrrow", 0);
                            modelModelAtt.attrlenther = attlengther;
                            modelModelAtt.isvalidate = UrlOper.GetInt("isvalidate", 0);
                            modelModelAtt.validatetext = GALVATRAPage.GetString("validatetext");
                            modelModelAtt.isclass = UrlOper.GetInt("isclass", 0);
                            modelModelAtt.issearch = UrlOper.GetInt("issearch", 0);
                            // lockin is always 1 here. islockin is 0 only when the first
                            // ExistField call returned 0, and 1 otherwise; the list page offers a
                            // selection checkbox only for islockin 1.
                            modelModelAtt.lockin = 1;
                            if (existfield == 0)
                            {
                                modelModelAtt.islockin = 0;
                            }
                            else
                            {
                                modelModelAtt.islockin = 1;
                            }
                            modelModelAtt.issys = 0;
                            // An Add result above 0 counts as success.
                            if (bllModelAtt.Add(modelModelAtt) > 0)
                            {
                                Response.Write("true");
                                bllLog.Add(AdminName, base.GetText("modelmanage_attr_add_log"), base.GetText("log_extra_ok") + " typename=" + modelModelAtt.typename + " att=" + modelModelAtt.attrname + " aid=" + modelModelAtt.aid);                                
                            }
                            else
                            {
                                Response.Write("false");
                                bllLog.Add(AdminName, base.GetText("modelmanage_attr_add_log"), base.GetText("log_extra_no") + " aid=" + modelModelAtt.aid);  
                            }
                            Response.End();
                            #endregion                                
                        }
                        break;
                        #endregion
                    case "update":
                        // Updating requires modeledit power before any input is read.
                        bllAdmin.CheckPower("article", "modeledit");
                        // Only the editable fields and aid are set on a fresh model_att. mid,
                        // attrname, inputtype, pid and the lock flags are not read from the
                        // request in this case.
                        modelModelAtt = new model_att();
                        modelModelAtt.typename = GALVATRAPage.GetString("typename");
                        modelModelAtt.typeremark = GALVATRAPage.GetString("typeremark");
                        modelModelAtt.attrvalue = GALVATRAPage.GetString("attrvalue");
                        modelModelAtt.isvalidate = UrlOper.GetInt("isvalidate", 0);
                        modelModelAtt.validatetext = GALVATRAPage.GetString("validatetext");
                        modelModelAtt.attrsize = UrlOper.GetInt("attrsize", 0);
                        modelModelAtt.attrrow = UrlOper.GetInt("attrrow", 0);
                        modelModelAtt.issearch = UrlOper.GetInt("issearch", 0);
                        modelModelAtt.isclass = UrlOper.GetInt("isclass", 0);
                        modelModelAtt.aid = UrlOper.GetInt("aid", 0);
                        if (bllModelAtt.Update(modelModelAtt) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, base.GetText("modelmanage_attr_edit_log"), base.GetText("log_extra_ok") + " typename=" + modelModelAtt.typename + " att=" + modelModelAtt.attrname + " aid=" + modelModelAtt.aid);                                
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, base.GetText("modelmanage_attr_edit_log"), base.GetText("log_extra_no") + " aid=" + modelModelAtt.aid);  
                        }
                        Response.End();
                        break;
                    case "checkattrname":
                        string checkAttName = GALVATRAPage.GetString("attrname");
                        int checkModelId = UrlOper.GetInt("mid", 0);
                        int checkAttInt = bllModelAtt.ExistField(checkAttName, checkModelId);
                        // Only an ExistField result of -1 gives "false". Any other value,
                        // including -2, gives "true".
                        if (checkAttInt == -1)
                        {
                            Response.Write("false");
                        }
                        else
                        {
                            Response.Write("true");
                        }
                        Response.End();
                        break;                        
                }
            }
        }

        /// <summary>
        /// Uses the same identifier rule as the list page's sort check. For example, "color_2"
        /// passes, while "color-2" and "2color" fail.
        /// </summary>
        private static bool IsSafeFieldName(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
    }
}
