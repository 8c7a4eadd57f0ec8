/*
 * Renders named templates embedded as resources in an assembly. The constructor switches the engine
 * to the assembly loader for the named assembly and runs Init. Each Process then fetches the
 * template, merges it with a context from the base class and returns or writes the text. A missing
 * template or a parse error puts the exception message into the output in place of the page.
 */
using System.Collections;
using System.IO;
using NVelocity.Exception;
using GALVATRA.NVelocityTemplateEngine.BaseClasses;
using GALVATRA.NVelocityTemplateEngine.Interfaces;

namespace GALVATRA.NVelocityTemplateEngine.Engines
{
    public sealed class NVelocityAssemblyEngine : NVelocityEngineBase, INVelocityEngine
    {
        internal NVelocityAssemblyEngine(string assemblyName, bool cacheTemplate) : base(cacheTemplate)
        {
            SetProperty("resource.loader", "assembly");
            SetProperty("assembly.resource.loader.assembly", assemblyName);

            Init();
        }

        public string Process(IDictionary context, string templateName)
        {
            StringWriter writer = new StringWriter();

            try
            {
                GetTemplate(templateName).Merge(CreateContext(context), writer);
            }
            catch (ResourceNotFoundException ex)
            {
                return ex.Message;
            }
            catch (ParseErrorException ex)
            {
                return ex.Message;
            }

            return writer.ToString();
        }

        public void Process(IDictionary context, TextWriter writer, string templateName)
        {
            try
            {
                GetTemplate(templateName).Merge(CreateContext(context), writer);
            }
            catch (ResourceNotFoundException ex)
            {
                writer.Write(ex.Message);
            }
            catch (ParseErrorException ex)
            {
                writer.Write(ex.Message);
            }
        }

        public void Process(IDictionary context, TextWriter writer, string templateName, string lngs)
        {
            try
            {
                GetTemplate(templateName).Merge(CreateContext(context, lngs), writer);
            }
            catch (ResourceNotFoundException ex)
            {
                writer.Write(ex.Message);
            }
            catch (ParseErrorException ex)
            {
                writer.Write(ex.Message);
            }
        }
    }
}
