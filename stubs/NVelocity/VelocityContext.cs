// Stand-in for the NVelocity template engine: the context that a template is merged with.
// VelocityContext keeps the names a template can reference ($name) in the Hashtable it is given;
// Put adds or replaces a name, and putting null removes it.
using System.Collections;
using NVelocity.Context;

namespace NVelocity.Context
{
    public interface IContext
    {
        void Put(string key, object value);
        object Get(string key);
    }
}

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        private readonly Hashtable values;

        public VelocityContext(Hashtable context)
        {
            values = context;
        }

        public void Put(string key, object value)
        {
            if (value == null)
                values.Remove(key);
            else
                values[key] = value;
        }

        public object Get(string key)
        {
            return values[key];
        }
    }
}
