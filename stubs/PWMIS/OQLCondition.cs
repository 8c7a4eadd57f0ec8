// Stand-in for PDF.NET (PWMIS): the condition an OQL's Condition property builds, used by
// GALVATRA.BLL as Where(o.Condition.IN(entity.prop, values)).
using PWMIS.DataMap.Entity;

namespace PWMIS.DataMap.SqlExpression
{
    public class OQLCondition
    {
        private readonly OQL oql;
        private string field;
        private object[] values;

        internal OQLCondition(OQL oql)
        {
            this.oql = oql;
        }

        /// <summary>
        /// The entity property's column holds one of the values.
        /// </summary>
        public OQLCondition IN(object field, object[] values)
        {
            this.field = oql.TakeFields(1)[0];
            this.values = values;
            return this;
        }

        internal string ToSql(OQL target)
        {
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = target.AddParameter(values[i]);
            }
            return OQL.Quote(field) + " IN (" + string.Join(", ", names) + ")";
        }
    }
}
