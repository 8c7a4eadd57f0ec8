/*
 * Renders named templates loaded from a directory on disk. The constructor switches the engine to
 * the file loader and runs Init. Each Process then fetches the template, merges it with a context
 * from the base class and returns or writes the text. A missing template or a parse error puts the
 * exception message into the output in place of the page.
 */
using System.Collections;
using System.IO;
using NVelocity;
using NVelocity.Exception;
using GALVATRA.NVelocityTemplateEngine.BaseClasses;
using GALVATRA.NVelocityTemplateEngine.Interfaces;

namespace GALVATRA.NVelocityTemplateEngine.Engines
{
	public sealed class NVelocityFileEngine : NVelocityEngineBase , INVelocityEngine 
	{
		internal NVelocityFileEngine(string templateDirectory, bool cacheTemplate) : base(cacheTemplate)
		{  
			// These properties must be set before Init below, since the engine reads its loader
			// settings when it is initialised.
			SetProperty("resource.loader", "file");
			SetProperty("file.resource.loader.path", templateDirectory);

			Init(); 
		} 
		 
		public string Process(IDictionary context, string templateName)
		{    
			StringWriter writer = new StringWriter();

			try
			{ 
				// GetTemplate throws ResourceNotFoundException when the name is not under the
				// path, and ParseErrorException when the template text is invalid.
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

			// Reached only when no error was caught, so the result is either the full page or an
			// error message.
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
				// Text the merge already wrote before the failure stays in the writer, and the
				// message follows it.
				writer.Write(ex.Message);
			}
			catch (ParseErrorException ex)
			{ 
				writer.Write(ex.Message);
			} 
		}


        /// <summary>
        /// Same as above, but the context also carries GALVATRAClass for the given language.
        /// </summary>
        public void Process(IDictionary context, TextWriter writer, string templateName,string lngs)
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
