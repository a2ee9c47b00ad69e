/*
 * Routes the app's log calls into NLog, writing them to one rolling file under the settings data
 * path. The constructor reads the data path and a debug flag from settings, builds and installs
 * the NLog configuration, takes a logger and starts a timer that flushes NLog every second. Each
 * public method passes its message, and any exception, straight to the matching NLog level, and
 * NLog expects the exception before the message. LogPath must be set before the configuration is
 * built, because the file name comes from it.
 */
using System;
using System.Timers;
using NLog;
using NLog.Config;
using NLog.Targets;
using OneOf.Core.Services;
using ILoggerService = OneOf.Core.Services.ILoggerService;

namespace OneOf.Services
{
    public sealed class LoggerService : ILoggerService
    {
        /// <summary>
        /// Date, then the level upper-cased and fixed to five characters (for example "INFO " or
        /// "ERROR"), then the message, with the full exception text on a new line when there is
        /// one.
        /// </summary>
        private const string LoggerLayout =
            @"${date:format=dd.MM.yyyy HH\:mm\:ss.fff} | ${pad:padding=-5:fixedlength=true:${level:uppercase=true}} | ${message}${onexception:${newline}${exception:format=tostring}}";

        private const double FlushInterval = 1000;

        private readonly Logger _logger;

        public LoggerService(ISettingsService settingsService)
        {
            LogPath = settingsService.GetDataPath();

            // This flag decides the lowest level written, so Debug and Trace calls are dropped
            // unless it is true; false is passed as the fallback.
            var isDebugMode = settingsService.GetOr("DebugModeEnabled", false);

            InitializeConfiguration(isDebugMode);

            // The configuration is installed before this call, so the logger uses the file target.
            _logger = LogManager.GetCurrentClassLogger();

            // Flushes buffered log entries every 1000 ms, so recent lines reach the file without
            // waiting for shutdown.
            var timer = new Timer { Interval = FlushInterval, AutoReset = true };
            timer.Elapsed += FlushTimer_Elapsed;
            timer.Start();
        }

        public string LogPath { get; }

        public void Debug(string message)
        {
            _logger.Debug(message);
        }

        public void Debug(string message, Exception ex)
        {
            _logger.Debug(ex, message);
        }

        public void Error(string message)
        {
            _logger.Error(message);
        }

        public void Error(string message, Exception ex)
        {
            _logger.Error(ex, message);
        }

        public void FatalError(string message)
        {
            _logger.Fatal(message);
        }

        public void FatalError(string message, Exception ex)
        {
            _logger.Fatal(ex, message);
        }

        public void Info(string message)
        {
            _logger.Info(message);
        }

        public void Info(string message, Exception ex)
        {
            _logger.Info(ex, message);
        }

        public void Trace(string message)
        {
            _logger.Trace(message);
        }

        public void Trace(string message, Exception ex)
        {
            _logger.Trace(ex, message);
        }

        public void TraceIf(bool condition, string message)
        {
            // When the condition is false, the call to NLog is skipped.
            if (condition) _logger.Trace(message);
        }

        public void Warning(string message)
        {
            _logger.Warn(message);
        }

        public void Warning(string message, Exception ex)
        {
            _logger.Warn(ex, message);
        }

        private void InitializeConfiguration(bool isDebugMode)
        {
            var configuration = new LoggingConfiguration();

            var fileTarget = new FileTarget("OneOf")
            {
                ConcurrentWrites = false,
                Layout = LoggerLayout,
                FileName = $@"{LogPath}\one-of.log",
                DeleteOldFileOnStartup = false,
                ArchiveAboveSize = 52428800,
                MaxArchiveFiles = 5
            };

            var logLevel = isDebugMode ? LogLevel.Trace : LogLevel.Info;

            // A single rule for every logger name ("*") covers levels from the chosen minimum up
            // to Fatal.
            configuration.AddRule(logLevel, LogLevel.Fatal, fileTarget, "*");

            configuration.AddTarget(fileTarget);

            LogManager.Configuration = configuration;
        }

        private void FlushTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
		    LogManager.Flush();
        }
    }
}
