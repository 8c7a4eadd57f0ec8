/*
 * Base for the template engines, which sets template caching and builds the render context. Each
 * CreateContext copies the caller's dictionary into a new Hashtable, then adds a MyClass helper,
 * and in the overload with lngs a GALVATRAClass built from that language.
 */
using System;
using System.Collections;
using NVelocity;
using NVelocity.App;
using NVelocity.Context; 

namespace GALVATRA.NVelocityTemplateEngine.BaseClasses
{
	public abstract class NVelocityEngineBase : VelocityEngine
	{
        protected NVelocityEngineBase(bool cacheTemplate)
		{ 
            // bool.ToString gives "True" or "False", so ToLower makes the property value "true" or
            // "false".
            SetProperty("assembly.resource.loader.cache", cacheTemplate.ToString().ToLower());
            SetProperty("file.resource.loader.cache", cacheTemplate.ToString().ToLower());
		} 

		protected static IContext CreateContext(IDictionary context)
		{
			VelocityContext vc = new VelocityContext(new Hashtable(context));

            
            //加入MyClass类
			vc.Put("MyClass", new MyClass()); 
			 
			return vc;
		}

        protected static IContext CreateContext(IDictionary context,string lngs)
        {
            VelocityContext vc = new VelocityContext(new Hashtable(context));


            //加入MyClass类
            vc.Put("MyClass", new MyClass());

            //加入YBBClass类
            vc.Put("GALVATRAClass", new GALVATRAClass(lngs));

            return vc; 
        }
	}
}
