/*
 * Static entry points that build a new template engine on every call: one reads templates from a
 * named assembly, one from a folder and one from memory. cacheTemplate is passed through
 * unchanged, and no engine is reused between calls.
 */
using GALVATRA.NVelocityTemplateEngine.Interfaces;
using GALVATRA.NVelocityTemplateEngine.Engines;
using RALDENO.Common;

namespace GALVATRA.NVelocityTemplateEngine
{
    //NVelocity模版引擎工厂类
    public class NVelocityEngineFactory
    {
        public static INVelocityEngine CreateNVelocityAssemblyEngine(string assemblyName, bool cacheTemplate)
        {
            return new NVelocityAssemblyEngine(assemblyName, cacheTemplate);
        }
        public static INVelocityEngine CreateNVelocityFileEngine(string templateDirectory, bool cacheTemplate)
        {
            return new NVelocityFileEngine(templateDirectory, cacheTemplate);
        }
        public static INVelocityEngine CreateNVelocityMemoryEngine(bool cacheTemplate)
        {
            return new NVelocityMemoryEngine(cacheTemplate);
        }
    }
}
