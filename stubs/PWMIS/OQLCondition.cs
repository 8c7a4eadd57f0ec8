// Stand-in for PDF.NET (PWMIS): the condition an OQL's Condition property builds, used by
// GALVATRA.BLL as Where(o.Condition.IN(entity.prop, values)).
using PWMIS.DataMap.Entity;

namespace PWMIS.DataMap.SqlExpression
{
    public class OQLCondition
    {
        private readonly OQL oql;

        internal OQLCondition(OQL oql)
        {
            this.oql = oql;
        }

        internal string Sql { get; private set; }

        /// <summary>
        /// The entity property's column holds one of the values.
        /// </summary>
        public OQLCondition IN(object field, object[] values)
        {
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = oql.AddParameter(values[i]);
            }
            Sql = OQL.Quote(oql.TakeFields(1)[0]) + " IN (" + string.Join(", ", names) + ")";
            return this;
        }
    }
}
