// Stand-in for the NVelocity template engine: the three exceptions that its callers catch.
// ResourceNotFoundException: GetTemplate (or #parse) names a template the loader cannot find.
// ParseErrorException: the template text is not valid template language.
// MethodInvocationException: a method or property called from a template threw; the exception it
// threw is the InnerException.
namespace NVelocity.Exception
{
    public class ResourceNotFoundException : System.Exception
    {
        public ResourceNotFoundException(string message) : base(message)
        {
        }
    }

    public class ParseErrorException : System.Exception
    {
        public ParseErrorException(string message) : base(message)
        {
        }
    }

    public class MethodInvocationException : System.Exception
    {
        public MethodInvocationException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
