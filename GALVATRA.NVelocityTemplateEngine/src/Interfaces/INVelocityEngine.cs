/*
 * What every template engine made by NVelocityEngineFactory offers: render a named template (or,
 * for the memory engine, template text) with the values of a dictionary, either into a returned
 * string or onto a writer, and with lngs also giving the template the GALVATRAClass of that language.
 */
using System.Collections;
using System.IO;

namespace GALVATRA.NVelocityTemplateEngine.Interfaces
{
    public interface INVelocityEngine
    {
        string Process(IDictionary context, string template);

        void Process(IDictionary context, TextWriter writer, string template);

        void Process(IDictionary context, TextWriter writer, string template, string lngs);
    }
}
