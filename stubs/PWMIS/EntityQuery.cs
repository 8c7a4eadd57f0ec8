// Stand-in for PDF.NET (PWMIS): EntityQuery runs an OQL through an AdoHelper, turning each row
// into an entity of type T (QueryList, QueryObject) or executing an update (ExecuteOql).
using System.Collections.Generic;
using MySqlConnector;
using PWMIS.DataProvider.Data;

namespace PWMIS.DataMap.Entity
{
    public class EntityQuery<T> where T : EntityBase, new()
    {
        private readonly AdoHelper db;

        public EntityQuery(AdoHelper db)
        {
            this.db = db;
        }

        public static List<T> QueryList(OQL oql, AdoHelper db)
        {
            List<T> list = new List<T>();
            using (MySqlConnection connection = db.OpenConnection())
            using (MySqlCommand command = oql.CreateCommand(connection))
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(ReadEntity(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// The first row the query finds, or null when it finds none.
        /// </summary>
        public static T QueryObject(OQL oql, AdoHelper db)
        {
            using (MySqlConnection connection = db.OpenConnection())
            using (MySqlCommand command = oql.CreateCommand(connection))
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                return reader.Read() ? ReadEntity(reader) : null;
            }
        }

        /// <summary>
        /// Runs an update OQL and gives the number of rows it matched.
        /// </summary>
        public int ExecuteOql(OQL oql)
        {
            using (MySqlConnection connection = db.OpenConnection())
            using (MySqlCommand command = oql.CreateCommand(connection))
            {
                return command.ExecuteNonQuery();
            }
        }

        private static T ReadEntity(MySqlDataReader reader)
        {
            T entity = new T();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                entity.SetValue(reader.GetName(i), reader.IsDBNull(i) ? null : reader.GetValue(i));
            }
            return entity;
        }
    }
}
