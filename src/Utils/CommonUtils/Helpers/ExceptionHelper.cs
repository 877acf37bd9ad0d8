/*
 * Formats an exception and its whole chain of inner exceptions into one text entry and writes it
 * to the logger resolved from the shared Unity container. Nothing is logged when the exception or
 * the container is null, and any failure while resolving or logging is swallowed, so calling Log
 * does not throw.
 */
using System;
using System.Globalization;
using Microsoft.Practices.Composite.Logging;
using Unity;

public static class ExceptionHelper
{
    public static void Log(Exception e, string title, string source, bool showDebug = false)
    {
        if (e != null && ContainerHelper.s_unityContainer != null)
        {
            try
            {
                ILoggerFacade logger = ContainerHelper.s_unityContainer.Resolve<ILoggerFacade>();

                if (logger != null)
                {
                    // Index 3 is the newline, so the source, type and message sit on one line and
                    // the stack trace starts on the next.
                    string sException = String.Format(CultureInfo.InvariantCulture,
                        "Unexpected Exception Caught in {0}:{3}   {1} {2}{3}    Exception Stack {4}",
                        source, e.GetType(), e.Message, Environment.NewLine, e.StackTrace);
                    // The indent grows by two spaces per nesting level, so the first inner
                    // exception is indented two spaces and the second four.
                    string sDelta = "  ";
                    while (e.InnerException != null)
                    {
                        sException += String.Format(CultureInfo.InvariantCulture,
                            "{2}{4}Inner Exception {0} {1}{2}{4}    Inner Exception Stack {3}",
                            e.InnerException.GetType(), e.InnerException.Message, Environment.NewLine,
                            e.InnerException.StackTrace, sDelta);
                        // Reassigning the parameter walks down the chain until an exception has no
                        // inner exception.
                        e = e.InnerException;
                        sDelta += "  ";
                    }
                    // Every entry goes out with the Exception category and Medium priority,
                    // whatever the depth of the chain.
                    logger.Log(sException,
                        Category.Exception, Priority.Medium );
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
