// Stand-in for the logging part of the Composite Application Library (Prism 2), which no
// package registry serves: only the members this project calls, and one logger to register.
using System.IO;

namespace Microsoft.Practices.Composite.Logging
{
    public enum Category
    {
        /// <summary>
        /// The library's Category also has Debug, Info and Warn.
        /// </summary>
        Exception
    }

    public enum Priority
    {
        Medium
    }

    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    /// <summary>
    /// Writes each entry, with its category and priority, to a TextWriter
    /// </summary>
    public class TextLogger : ILoggerFacade
    {
        private readonly TextWriter _writer;

        public TextLogger(TextWriter writer)
        {
            _writer = writer;
        }

        public void Log(string message, Category category, Priority priority)
        {
            _writer.WriteLine("{0} ({1}): {2}", category, priority, message);
            _writer.Flush();
        }
    }
}
