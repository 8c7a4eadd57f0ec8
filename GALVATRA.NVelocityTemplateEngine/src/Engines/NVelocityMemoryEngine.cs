/*
 * Renders template text held in a string. No loader is set up, and each Process passes the text to
 * Evaluate with a context from the base class. A parse error or an exception thrown by a method
 * the template calls becomes the output text in place of the page. Other exceptions still
 * propagate.
 */
using System.Collections;
using System.IO;
using NVelocity;
using NVelocity.Exception;
using GALVATRA.NVelocityTemplateEngine.BaseClasses;
using GALVATRA.NVelocityTemplateEngine.Interfaces;

namespace GALVATRA.NVelocityTemplateEngine.Engines
{
	public sealed class NVelocityMemoryEngine : NVelocityEngineBase , INVelocityEngine
	{
		internal NVelocityMemoryEngine(bool cacheTamplate) : base(cacheTamplate)
		{    
			Init(); 
		}
 
		public string Process(IDictionary context, string template)
		{    
			StringWriter writer = new StringWriter();
 
			try
			{
				// "mystring" is the log tag under which Evaluate reports problems with this text.
				Evaluate(CreateContext(context), writer, "mystring", template);
			}
			catch (ParseErrorException ex)
			{
				return ex.Message;
			}
			catch (MethodInvocationException ex)
			{
				return ex.Message;
			}

			// Returned only when Evaluate completed without a caught exception.
			return writer.ToString();
		}

		 
		public void Process(IDictionary context, TextWriter writer, string template)
		{    
			 
			try
			{
				Evaluate(CreateContext(context), writer, "mystring", template);
			}
			catch (ParseErrorException ex) 
			{ 
				// Output written before the error remains in the writer, and the message is
				// appended after it.
				writer.Write(ex.Message);
			}
			catch (MethodInvocationException ex)
			{
				writer.Write(ex.Message);
			}

		}


        /// <summary>
        /// Like the overload above, but the context also gets GALVATRAClass for lngs.
        /// </summary>
        public void Process(IDictionary context, TextWriter writer, string template,string lngs)
        {
            try
            {
                Evaluate(CreateContext(context, lngs), writer, "mystring", template);
            }
            catch (ParseErrorException ex)
            {
                writer.Write(ex.Message);
            }
            catch (MethodInvocationException ex)
            {
                writer.Write(ex.Message);
            }
        }
	}
}
