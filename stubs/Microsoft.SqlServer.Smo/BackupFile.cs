// Stand-in for SQL Server Management Objects (SMO): the backup file that Backup writes and Restore
// reads. It is a plain UTF-8 XML file:
//   <backup database=".." name=".." description=".." created=".." expires=".." characterSet=".." collation=".." ...>
//     <file logical="db" type="data" /> <file logical="db_log" type="log" />
//     <table name="t">
//       <create>CREATE TABLE `t` (...)</create>
//       <column name="id" type="System.Int32" /> ...
//       <row><v>1</v><v null="true" /> ...</row> ...
//     </table> ...
//   </backup>
// Values are written in invariant form (binary as base64, line breaks as character references so
// that they survive as they are) and read back to the column's type; a restore inserts them as
// parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using MySqlConnector;

namespace Microsoft.SqlServer.Management.Smo
{
    internal class BackupFile
    {
        internal string CharacterSet;
        internal string Collation;
        internal readonly List<string> LogicalFiles = new List<string>();
        internal readonly List<BackupTable> Tables = new List<BackupTable>();
        internal int RowCount;

        internal class BackupTable
        {
            internal string Name;
            internal string Create;
            internal readonly List<string> Columns = new List<string>();
            internal readonly List<Type> Types = new List<Type>();
            internal readonly List<object[]> Rows = new List<object[]>();
        }

        internal static void Write(Server srv, Backup backup, string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;
            using (MySqlConnection conn = srv.OpenConnection())
            using (XmlWriter xml = XmlWriter.Create(path, settings))
            {
                conn.ChangeDatabase(backup.Database);
                Execute(conn, "START TRANSACTION WITH CONSISTENT SNAPSHOT");
                xml.WriteStartElement("backup");
                xml.WriteAttributeString("database", conn.Database);
                xml.WriteAttributeString("name", backup.BackupSetName);
                xml.WriteAttributeString("description", backup.BackupSetDescription);
                xml.WriteAttributeString("created", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
                xml.WriteAttributeString("expires", XmlConvert.ToString(backup.ExpirationDate, XmlDateTimeSerializationMode.Local));
                xml.WriteAttributeString("checksum", XmlConvert.ToString(backup.Checksum));
                xml.WriteAttributeString("continueAfterError", XmlConvert.ToString(backup.ContinueAfterError));
                xml.WriteAttributeString("logTruncation", backup.LogTruncation.ToString());
                xml.WriteAttributeString("formatMedia", XmlConvert.ToString(backup.FormatMedia));
                using (MySqlCommand cmd = new MySqlCommand("SELECT DEFAULT_CHARACTER_SET_NAME, DEFAULT_COLLATION_NAME FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @db", conn))
                {
                    cmd.Parameters.AddWithValue("@db", conn.Database);
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        reader.Read();
                        xml.WriteAttributeString("characterSet", reader.GetString(0));
                        xml.WriteAttributeString("collation", reader.GetString(1));
                    }
                }
                WriteFile(xml, conn.Database, "data");
                WriteFile(xml, conn.Database + "_log", "log");
                foreach (Table table in srv.Databases[backup.Database].Tables)
                {
                    xml.WriteStartElement("table");
                    xml.WriteAttributeString("name", table.Name);
                    using (MySqlCommand cmd = new MySqlCommand("SHOW CREATE TABLE " + Quote(table.Name), conn))
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        reader.Read();
                        xml.WriteElementString("create", reader.GetString(1));
                    }
                    using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM " + Quote(table.Name), conn))
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            xml.WriteStartElement("column");
                            xml.WriteAttributeString("name", reader.GetName(i));
                            xml.WriteAttributeString("type", reader.GetFieldType(i).FullName);
                            xml.WriteEndElement();
                        }
                        while (reader.Read())
                        {
                            xml.WriteStartElement("row");
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                xml.WriteStartElement("v");
                                if (reader.IsDBNull(i))
                                {
                                    xml.WriteAttributeString("null", "true");
                                }
                                else
                                {
                                    xml.WriteString(ToText(reader.GetValue(i)));
                                }
                                xml.WriteEndElement();
                            }
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                Execute(conn, "COMMIT");
            }
        }

        /// <summary>
        /// When the backup set in the file expires; DateTime.MinValue when there is no file.
        /// </summary>
        internal static DateTime Expires(string path)
        {
            if (!File.Exists(path))
            {
                return DateTime.MinValue;
            }
            using (XmlReader xml = XmlReader.Create(path))
            {
                xml.MoveToContent();
                return XmlConvert.ToDateTime(xml.GetAttribute("expires"), XmlDateTimeSerializationMode.Local);
            }
        }

        internal static BackupFile Read(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;
            doc.Load(path);
            BackupFile backup = new BackupFile();
            XmlElement root = doc.DocumentElement;
            backup.CharacterSet = root.GetAttribute("characterSet");
            backup.Collation = root.GetAttribute("collation");
            foreach (XmlElement file in root.SelectNodes("file"))
            {
                backup.LogicalFiles.Add(file.GetAttribute("logical"));
            }
            foreach (XmlElement element in root.SelectNodes("table"))
            {
                BackupTable table = new BackupTable();
                table.Name = element.GetAttribute("name");
                table.Create = element["create"].InnerText;
                foreach (XmlElement column in element.SelectNodes("column"))
                {
                    table.Columns.Add(column.GetAttribute("name"));
                    table.Types.Add(Type.GetType(column.GetAttribute("type"), true));
                }
                foreach (XmlElement row in element.SelectNodes("row"))
                {
                    object[] values = new object[table.Columns.Count];
                    int i = 0;
                    foreach (XmlElement v in row.SelectNodes("v"))
                    {
                        values[i] = v.GetAttribute("null") == "true" ? null : FromText(v.InnerText, table.Types[i]);
                        i++;
                    }
                    table.Rows.Add(values);
                }
                backup.Tables.Add(table);
                backup.RowCount += table.Rows.Count;
            }
            return backup;
        }

        /// <summary>
        /// Drops and recreates the database, creates each table and inserts its rows; progress is
        /// told the number of tables and rows in place after each table and each row.
        /// </summary>
        internal void Load(Server srv, string database, Action<int> progress)
        {
            int done = 0;
            using (MySqlConnection conn = srv.OpenConnection())
            {
                Execute(conn, "DROP DATABASE IF EXISTS " + Quote(database));
                Execute(conn, "CREATE DATABASE " + Quote(database) + " CHARACTER SET " + CharacterSet + " COLLATE " + Collation);
                conn.ChangeDatabase(database);
                Execute(conn, "SET FOREIGN_KEY_CHECKS = 0");
                foreach (BackupTable table in Tables)
                {
                    Execute(conn, table.Create);
                    progress(++done);
                    List<string> columns = new List<string>();
                    List<string> names = new List<string>();
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        columns.Add(Quote(table.Columns[i]));
                        names.Add("@p" + i);
                    }
                    string insert = "INSERT INTO " + Quote(table.Name) + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", names) + ")";
                    using (MySqlTransaction tx = conn.BeginTransaction())
                    {
                        foreach (object[] row in table.Rows)
                        {
                            using (MySqlCommand cmd = new MySqlCommand(insert, conn, tx))
                            {
                                for (int i = 0; i < row.Length; i++)
                                {
                                    cmd.Parameters.AddWithValue("@p" + i, row[i] ?? DBNull.Value);
                                }
                                cmd.ExecuteNonQuery();
                            }
                            progress(++done);
                        }
                        tx.Commit();
                    }
                }
                Execute(conn, "SET FOREIGN_KEY_CHECKS = 1");
            }
        }

        private static void WriteFile(XmlWriter xml, string logical, string type)
        {
            xml.WriteStartElement("file");
            xml.WriteAttributeString("logical", logical);
            xml.WriteAttributeString("type", type);
            xml.WriteEndElement();
        }

        private static void Execute(MySqlConnection conn, string sql)
        {
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private static string ToText(object value)
        {
            if (value is byte[])
            {
                return Convert.ToBase64String((byte[])value);
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            }
            if (value is TimeSpan)
            {
                return ((TimeSpan)value).ToString("c", CultureInfo.InvariantCulture);
            }
            if (value is double)
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            if (value is float)
            {
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(byte[]))
            {
                return Convert.FromBase64String(text);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.ParseExact(text, "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            }
            if (type == typeof(TimeSpan))
            {
                return TimeSpan.ParseExact(text, "c", CultureInfo.InvariantCulture);
            }
            if (type == typeof(Guid))
            {
                return new Guid(text);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
