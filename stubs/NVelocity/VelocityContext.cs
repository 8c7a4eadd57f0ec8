// Stand-in for the NVelocity template engine: the context that a template is merged with.
// VelocityContext keeps the names a template can reference ($name) in the Hashtable it is given;
// Put adds or replaces a name, and putting null removes it.
using System.Collections;
using NVelocity.Context;

namespace NVelocity.Context
{
    public interface IContext
    {
        object Put(string key, object value);
        object Get(string key);
        bool ContainsKey(object key);
        object Remove(object key);
    }
}

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        private readonly Hashtable values;

        public VelocityContext(Hashtable context)
        {
            values = context ?? new Hashtable();
        }

        public object Put(string key, object value)
        {
            object old = values[key];
            if (value == null)
                values.Remove(key);
            else
                values[key] = value;
            return old;
        }

        public object Get(string key)
        {
            return key == null ? null : values[key];
        }

        public bool ContainsKey(object key)
        {
            return key != null && values.ContainsKey(key);
        }

        public object Remove(object key)
        {
            object old = values[key];
            values.Remove(key);
            return old;
        }
    }
}
