/*
 * Converts between DataTables and JSON arrays of flat objects, e.g. [{"Key":1,"Name":"会员"}].
 * Dtb2Json writes each row as an object in column order, numbers unquoted and DBNull as null.
 * Json2Dtb reads that shape back; a column whose values are all numbers is an int column again,
 * as in the table Dtb2Json wrote, so " pid=5" style filters keep working after a round trip, and
 * every other column is a string column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Script.Serialization;

namespace RALDENO.Common
{
    public static class GALVATRAJson
    {
        private static JavaScriptSerializer CreateSerializer()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.MaxJsonLength = int.MaxValue;
            return js;
        }

        /// <summary>
        /// JSON 对象数组转为 DataTable; 空串得到空表
        /// </summary>
        public static DataTable Json2Dtb(this string json)
        {
            DataTable dt = new DataTable();
            if (string.IsNullOrEmpty(json) || json.Trim().Length == 0)
            {
                return dt;
            }
            object[] rows = (object[])CreateSerializer().DeserializeObject(json);

            // First pass: columns in order of first appearance, and whether all their values are numbers.
            Dictionary<string, bool> numeric = new Dictionary<string, bool>();
            foreach (IDictionary<string, object> row in rows)
            {
                foreach (KeyValuePair<string, object> kv in row)
                {
                    if (!dt.Columns.Contains(kv.Key))
                    {
                        dt.Columns.Add(kv.Key, typeof(string));
                    }
                    if (kv.Value != null)
                    {
                        numeric[kv.Key] = kv.Value is int && (!numeric.ContainsKey(kv.Key) || numeric[kv.Key]);
                    }
                }
            }
            foreach (KeyValuePair<string, bool> kv in numeric)
            {
                if (kv.Value)
                {
                    dt.Columns[kv.Key].DataType = typeof(int);
                }
            }

            foreach (IDictionary<string, object> row in rows)
            {
                DataRow dr = dt.NewRow();
                foreach (KeyValuePair<string, object> kv in row)
                {
                    dr[kv.Key] = kv.Value ?? DBNull.Value;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// DataTable 转为 JSON 对象数组
        /// </summary>
        public static string Dtb2Json(DataTable dt)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        row[dc.ColumnName] = dr.IsNull(dc) ? null : dr[dc];
                    }
                    rows.Add(row);
                }
            }
            return CreateSerializer().Serialize(rows);
        }

        /// <summary>
        /// 对象序列化为 JSON
        /// </summary>
        public static string GetJson<T>(T obj)
        {
            return CreateSerializer().Serialize(obj);
        }
    }
}
