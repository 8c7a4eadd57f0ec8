// Stand-in for the NVelocity template engine: VelocityEngine and Template, as the
// GALVATRA.NVelocityTemplateEngine engines use them. Properties are set with SetProperty before Init:
//   "resource.loader"                       "file" (default) or "assembly";
//   "file.resource.loader.path"             the folder (or folders, comma-separated) templates are read from;
//   "assembly.resource.loader.assembly"     the assembly whose embedded resources are the templates;
//   "input.encoding"                        the templates' encoding, UTF-8 unless set.
// GetTemplate(name) reads and parses a template (also for #parse): a leading "/" is ignored and a name
// that climbs out of the folder with ".." is not found. Templates are read afresh on every GetTemplate.
// Evaluate renders template text held in a string.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using NVelocity.Context;
using NVelocity.Exception;
using NVelocity.Runtime;

namespace NVelocity.App
{
    public class VelocityEngine
    {
        private readonly Hashtable properties = new Hashtable();
        private string loader = "file";
        private string[] paths = new string[] { "." };
        private string assemblyName;
        private Encoding encoding = Encoding.UTF8;

        public void SetProperty(string key, object value)
        {
            properties[key] = value;
        }

        public void Init()
        {
            loader = Property("resource.loader", "file").Trim().ToLowerInvariant();
            paths = Property("file.resource.loader.path", ".").Split(',');
            assemblyName = Property("assembly.resource.loader.assembly", null);
            encoding = Encoding.GetEncoding(Property("input.encoding", "UTF-8"));
        }

        public Template GetTemplate(string name)
        {
            return new Template(new Parser(ReadResource(name), name).ParseTemplate(), this);
        }

        public bool Evaluate(IContext context, TextWriter writer, string logTag, string inString)
        {
            Block block = new Parser(inString ?? string.Empty, logTag).ParseTemplate();
            block.Render(new RenderContext(context, this), writer);
            return true;
        }

        private string Property(string key, string fallback)
        {
            object value = properties[key];
            return value == null ? fallback : value.ToString();
        }

        private string ReadResource(string name)
        {
            string relative = (name ?? string.Empty).Replace('\\', '/').TrimStart('/');
            if (relative.Length == 0 || Array.IndexOf(relative.Split('/'), "..") >= 0)
                throw new ResourceNotFoundException("Unable to find resource '" + name + "'");
            if (loader == "assembly")
            {
                Assembly assembly = Assembly.Load(assemblyName);
                string resourceName = relative.Replace('/', '.');
                foreach (string candidate in assembly.GetManifestResourceNames())
                {
                    if (candidate == resourceName || candidate.EndsWith("." + resourceName, StringComparison.Ordinal))
                    {
                        using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(candidate), encoding))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            else
            {
                foreach (string dir in paths)
                {
                    string file = Path.Combine(dir.Trim(), relative);
                    if (File.Exists(file))
                        return File.ReadAllText(file, encoding);
                }
            }
            throw new ResourceNotFoundException("Unable to find resource '" + name + "'");
        }
    }
}

namespace NVelocity
{
    public class Template
    {
        private readonly Block body;
        private readonly App.VelocityEngine engine;

        internal Template(Block body, App.VelocityEngine engine)
        {
            this.body = body;
            this.engine = engine;
        }

        public void Merge(IContext context, TextWriter writer)
        {
            body.Render(new RenderContext(context, engine), writer);
        }
    }
}
