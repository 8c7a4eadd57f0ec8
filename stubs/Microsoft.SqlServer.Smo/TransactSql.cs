// Stand-in for SQL Server Management Objects (SMO): turns the Transact-SQL scripts that
// SqlServerBackupRestore runs (USE, TRUNCATE TABLE, INSERT ... SELECT, SET IDENTITY_INSERT, one
// statement per line or ended by ';') into MariaDB statements. SET IDENTITY_INSERT is left out, as
// MariaDB takes given values for an AUTO_INCREMENT column anyway. [bracketed] names become
// `backticked` names, and the schema part "dbo" of a [db].[dbo].[table] or [dbo].[table] name is
// dropped, since in MariaDB a table belongs to its database directly.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Smo
{
    internal static class TransactSql
    {
        internal const string DefaultSchema = "dbo";

        private static readonly Regex BracketName = new Regex(@"\[(?:[^\]]|\]\])*\](?:\s*\.\s*\[(?:[^\]]|\]\])*\])*");
        private static readonly Regex NamePart = new Regex(@"\[((?:[^\]]|\]\])*)\]");
        private static readonly Regex IdentityInsert = new Regex(@"^SET\s+IDENTITY_INSERT\b", RegexOptions.IgnoreCase);
        private static readonly Regex StatementStart = new Regex(@"^\s*(USE|TRUNCATE|INSERT|SET)\b", RegexOptions.IgnoreCase);

        internal static List<string> Statements(string script)
        {
            List<string> statements = new List<string>();
            StringBuilder current = new StringBuilder();
            foreach (string line in script.Replace("\r", string.Empty).Split('\n'))
            {
                if (StatementStart.IsMatch(line))
                {
                    Add(statements, current);
                }
                current.AppendLine(line);
                if (line.TrimEnd().EndsWith(";"))
                {
                    Add(statements, current);
                }
            }
            Add(statements, current);
            return statements;
        }

        private static void Add(List<string> statements, StringBuilder current)
        {
            string statement = current.ToString().Trim().TrimEnd(';').Trim();
            current.Length = 0;
            if (statement.Length > 0 && !IdentityInsert.IsMatch(statement))
            {
                statements.Add(BracketName.Replace(statement, Translate));
            }
        }

        private static string Translate(Match name)
        {
            List<string> parts = new List<string>();
            foreach (Match part in NamePart.Matches(name.Value))
            {
                parts.Add(part.Groups[1].Value.Replace("]]", "]"));
            }
            if (parts.Count >= 2 && string.Equals(parts[parts.Count - 2], DefaultSchema, StringComparison.OrdinalIgnoreCase))
            {
                parts.RemoveAt(parts.Count - 2);
            }
            List<string> quoted = new List<string>();
            foreach (string part in parts)
            {
                quoted.Add("`" + part.Replace("`", "``") + "`");
            }
            return string.Join(".", quoted);
        }
    }
}
