/*
 * Converts between DataTables and JSON arrays of flat objects, e.g. [{"Key":1,"Name":"会员"}].
 * Dtb2Json writes each row as an object in column order, numbers unquoted and DBNull as null.
 * Json2Dtb reads that shape back (single-quoted strings are accepted too; an object wrapping the
 * array, such as {"rows":[...]}, gives the first array it holds). A column gets its type from its
 * values: int when all are int, long for integers beyond int, decimal for other numbers, bool when
 * all are booleans, otherwise string, so " pid=5" style filters keep working after a round trip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
            object data = CreateSerializer().DeserializeObject(json);
            IDictionary wrapper = data as IDictionary;
            if (wrapper != null)
            {
                data = new object[] { wrapper };
                foreach (object v in wrapper.Values)
                {
                    if (v is object[])
                    {
                        data = v;
                        break;
                    }
                }
            }
            object[] rows = data as object[] ?? new object[0];

            // First pass: columns in order of first appearance, with the type their values allow.
            List<string> names = new List<string>();
            Dictionary<string, Type> types = new Dictionary<string, Type>();
            foreach (object r in rows)
            {
                IDictionary<string, object> row = r as IDictionary<string, object>;
                if (row == null)
                {
                    continue;
                }
                foreach (KeyValuePair<string, object> kv in row)
                {
                    if (!types.ContainsKey(kv.Key))
                    {
                        names.Add(kv.Key);
                        types[kv.Key] = null;
                    }
                    if (kv.Value != null)
                    {
                        types[kv.Key] = Widen(types[kv.Key], kv.Value.GetType());
                    }
                }
            }
            foreach (string name in names)
            {
                dt.Columns.Add(name, types[name] ?? typeof(string));
            }

            foreach (object r in rows)
            {
                IDictionary<string, object> row = r as IDictionary<string, object>;
                if (row == null)
                {
                    continue;
                }
                DataRow dr = dt.NewRow();
                foreach (KeyValuePair<string, object> kv in row)
                {
                    if (kv.Value == null)
                    {
                        dr[kv.Key] = DBNull.Value;
                    }
                    else if (dt.Columns[kv.Key].DataType == typeof(string))
                    {
                        dr[kv.Key] = kv.Value is string ? (string)kv.Value : CreateSerializer().Serialize(kv.Value);
                    }
                    else
                    {
                        dr[kv.Key] = Convert.ChangeType(kv.Value, dt.Columns[kv.Key].DataType, CultureInfo.InvariantCulture);
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private static Type Widen(Type current, Type value)
        {
            if (value == typeof(double))
            {
                value = typeof(decimal);
            }
            bool isNumber = value == typeof(int) || value == typeof(long) || value == typeof(decimal);
            if (current == null)
            {
                return isNumber || value == typeof(bool) ? value : typeof(string);
            }
            if (current == value)
            {
                return current;
            }
            bool currentIsNumber = current == typeof(int) || current == typeof(long) || current == typeof(decimal);
            if (isNumber && currentIsNumber)
            {
                if (current == typeof(decimal) || value == typeof(decimal))
                {
                    return typeof(decimal);
                }
                return typeof(long);
            }
            return typeof(string);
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
                        object v = dr[dc];
                        if (v == DBNull.Value)
                        {
                            v = null;
                        }
                        else if (v is DateTime)
                        {
                            v = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        row[dc.ColumnName] = v;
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
