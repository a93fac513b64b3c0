// A stand-in for the host's logging library Rendario.Logging: Write prints its line on the console.
using System;

namespace Rendario.Logging
{
    /// <summary>
    /// The host's log.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Writes one line with its category and source.
        /// </summary>
        public static void Write(string message, string category, string source)
        {
            Console.WriteLine("[{0}] {1}: {2}", category, source, message);
        }
    }
}
