using System;
using System.IO;

namespace TelbeRen.DormeDor.Logging
{
    /// <summary>
    /// DormeDor's log: one line per entry, with its time and level, on the standard error stream.
    /// </summary>
    public class VFLogger
    {
        public static VFLogger Instance { get; } = new VFLogger();

        public TextWriter Writer { get; set; } = Console.Error;

        /// <summary>
        /// Raised with each Critical entry's message (an exception's own message), so that a host can report what a
        /// plug-in's thread logged when it failed.
        /// </summary>
        public event Action<string> CriticalLogged;

        public void Critical(string message)
        {
            Write("Critical", message);
            CriticalLogged?.Invoke(message);
        }

        public void Warning(string message)
        {
            Write("Warning", message);
        }

        public void Tracing(string message)
        {
            Write("Tracing", message);
        }

        public void Internal(Exception exception)
        {
            Write("Internal", exception.ToString());
        }

        private void Write(string level, string message)
        {
            lock (this)
            {
                Writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + level + ": " + message);
            }
        }

        public void Critical(Exception exception)
        {
            Write("Critical", exception.ToString());
            CriticalLogged?.Invoke(exception.Message);
        }

        public void Critical(string message, Exception exception)
        {
            Write("Critical", message + " " + exception);
            CriticalLogged?.Invoke(message + " " + exception.Message);
        }

        public void Internal(string message)
        {
            Write("Internal", message);
        }

        public void Info(string message)
        {
            Write("Info", message);
        }

        public void Warning(string message, Exception exception)
        {
            Write("Warning", message + " " + exception);
        }

        public void Internal(string message, Exception exception)
        {
            Write("Internal", message + " " + exception);
        }
    }
}
