/*
 * Provides one NLog-backed logger for the whole application. Callers get the shared instance
 * through GetInstance, set IsDebugMode and LogPath, then call Start. Start builds the NLog
 * configuration and creates the logger that every logging method forwards to. Until Start has run,
 * those methods do nothing because the logger field is still null. Start also launches a repeating
 * one-second timer that flushes NLog so buffered output is written out.
 */
using System;
using System.Timers;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

namespace CommunicationApi
{
    public class LoggerService
    {
        private LoggerService()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static LoggerService GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LoggerService();
            }
            return _instance;
        }

        /// <summary>
        /// Start is the only place this is read, so changing it afterwards leaves the configured
        /// levels unchanged.
        /// </summary>
        public bool IsDebugMode { get; set; }

        /// <summary>
        /// Start puts the log file inside this folder, so the default "." gives
        /// "accuracy-standalone.log" in the working directory.
        /// </summary>
        public string LogPath { get; set; } = ".";

        public void Debug(string message)
        {
            _logger?.Debug(message);
        }

        public void Debug(string message, Exception ex)
        {
            _logger?.Debug(ex, message);
        }

        public void Error(string message)
        {
            _logger?.Error(message);
        }

        public void Error(string message, Exception ex)
        {
            _logger?.Error(ex, message);
        }

        public void FatalError(string message)
        {
            _logger?.Fatal(message);
        }

        public void FatalError(string message, Exception ex)
        {
            _logger?.Fatal(ex, message);
        }

        public void Info(string message)
        {
            _logger?.Info(message);
        }

        public void Info(string message, Exception ex)
        {
            _logger?.Info(ex, message);
        }

        public void Trace(string message)
        {
            _logger?.Trace(message);
        }

        public void Trace(string message, Exception ex)
        {
            _logger?.Trace(ex, message);
        }

        /// <summary>
        /// The caller builds the message whether or not the condition holds; only the write is
        /// skipped.
        /// </summary>
        public void TraceIf(bool condition, string message)
        {
            if (condition)
            {
                _logger?.Trace(message);
            }
        }

        public void Warning(string message)
        {
            _logger?.Warn(message);
        }

        public void Warning(string message, Exception ex)
        {
            _logger?.Warn(ex, message);
        }

        public void Start()
        {
            var config = new LoggingConfiguration();
            var debugConsoleTarget = new DebuggerTarget { Layout = " ${logger} | " + LoggerLayout };
            // When the file grows past 50 * 1024 * 1024 = 52,428,800 bytes, NLog archives it and
            // keeps at most five archives.
            var accuracyTarget = new FileTarget("Accuracy")
            {
                ConcurrentWrites = false,
                Layout = LoggerLayout,
                FileName = System.IO.Path.Combine(LogPath, "accuracy-standalone.log"),
                DeleteOldFileOnStartup = false,
                ArchiveAboveSize = 50 * 1024 * 1024,
                MaxArchiveFiles = 5
            };
            var consoleTarget = new ConsoleTarget { Layout = LoggerLayout };
            // Each target gets a different lower bound: the debugger from Trace or Debug, the file
            // from Trace or Info, and the console always from Info. Outside debug mode, Debug
            // messages therefore reach only the debugger.
            config.AddRule(IsDebugMode ? LogLevel.Trace : LogLevel.Debug, LogLevel.Fatal, debugConsoleTarget);
            config.AddRule(IsDebugMode ? LogLevel.Trace : LogLevel.Info, LogLevel.Fatal, accuracyTarget);
            config.AddRule(LogLevel.Info, LogLevel.Fatal, consoleTarget);
            config.AddTarget(accuracyTarget);
            LogManager.Configuration = config;
            _logger = LogManager.GetCurrentClassLogger();
            _logger.Info("Logger started, debug mode is " + (IsDebugMode ? "on" : "off"));
            var flushTimer = new Timer { Interval = FlushInterval, AutoReset = true };
            flushTimer.Elapsed += FlushTimer_Elapsed;
            flushTimer.Start();
        }

        private void FlushTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            LogManager.Flush();
        }

        /// <summary>
        /// Each line holds the timestamp with milliseconds, the upper-case level padded or cut to
        /// five characters, and the message. When an exception is passed, its full ToString follows
        /// on a new line.
        /// </summary>
        private const string LoggerLayout = @"${date:format=dd.MM.yyyy HH\:mm\:ss.fff} | ${pad:padding=-5:fixedlength=true:${level:uppercase=true}} | ${message}${onexception:${newline}${exception:format=tostring}}";
        private const double FlushInterval = 1000;
        private static LoggerService _instance;
        private Logger _logger;
    }
}
