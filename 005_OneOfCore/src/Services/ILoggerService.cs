/*
 * Logging contract with trace, warning, error, fatal, info and debug levels. Each level takes a
 * message, and each has an overload that also takes an exception.
 */
using System;

namespace OneOf.Core.Services
{
    public interface ILoggerService
    {
        /// <summary>
        /// LogPath is read-only.
        /// </summary>
        string LogPath { get; }

        void Trace(string message);

        void Trace(string message, Exception ex);
        /// <summary>
        /// TraceIf adds a condition and has no exception overload.
        /// </summary>
        void TraceIf(bool condition,string message);

        void Warning(string message);

        void Warning(string message, Exception ex);

        void Error(string message);

        void Error(string message, Exception ex);

        void FatalError(string message);

        void FatalError(string message, Exception ex);

        void Info(string message);

        void Info(string message, Exception ex);

        void Debug(string message);

        void Debug(string message, Exception ex);
    }
}
