using System;
using log4net;
using log4net.Config;

namespace Rocket.Windows.Framework.Common
{
    /// <summary>
    /// An abstract class containing common service related to logging
    /// based on log4net.
    /// </summary>
    public abstract class LoggerBase
    {
        /// <summary>
        /// Entry point for log operation in the Application
        /// </summary>
        private readonly ILog logger = null;

		/// <summary>
		/// To decide whether initial configuration is done or not
		/// </summary>
		private static bool isConfigured = false;
       
		/// <summary>
		/// A property field, so derived class can provide their
		/// <see cref="Type"/> so it can be used to log the message.
		/// This is kind of prefix. So we will know the origin of the message.
		/// </summary>
		protected abstract Type LogPrefix { get;}

		/// <summary>
		/// Default constructor will set the configuration, and 
		/// instantiate the <see cref="ILog"/> instance
		/// </summary>
		public LoggerBase()
		{
			// The flag is static and shared by all derived types, so configuration from the
			// application config runs only on the first construction.
			if (isConfigured == false)
			{
				XmlConfigurator.Configure();
				isConfigured = true;
			}
			// LogPrefix is overridden in a derived class but read here, before the derived
			// constructor body runs. It must not depend on fields that constructor sets. The
			// logger name is taken from this Type.
			logger = LogManager.GetLogger(LogPrefix);
		}
        /// <summary>
        /// Log inforamtion messages to log files
        /// </summary>
        /// <param name="message">message to log</param>
        protected void LogInfo(string message)
        {
            // Each Is*Enabled check skips the call when the level is off in configuration. This
            // holds for every method below.
            if (logger.IsInfoEnabled)
                logger.Info(message);
        }

        /// <summary>
        /// Log information messages to log file including a trace/exception
        /// </summary>
        /// <param name="message">message to log</param>
        /// <param name="e">exception causing this error</param>
        protected void LogInfo(string message, Exception e)
        {
            // The exception overloads hand the exception to log4net, so its type and stack trace
            // are rendered alongside the message.
            if (logger.IsInfoEnabled)
                logger.Info(message, e);
        }

        /// <summary>
        /// Log messages at warning level. 
        /// <remarks>
        /// warning-level messages should be used if 
        /// operation can still continue, and an error is not encountered.
        /// </remarks>
        /// </summary>
        /// <param name="message">message to log</param>
        protected void LogWarn(string message)
        {
            if (logger.IsWarnEnabled)
                logger.Warn(message);
        }

        /// <summary>
        /// Log messages at warning level.  Include the exception.
        /// <remarks>
        /// warning-level messages should be used if 
        /// operation can still continue, and an error is not encountered.
        /// </remarks>
        /// </summary>
        /// <param name="message">message to log</param>
        /// <param name="e">exception causing this error</param>
        protected void LogWarn(string message, Exception e)
        {
            if (logger.IsWarnEnabled)
                logger.Warn(message, e);
        }

        /// <summary>
        /// Logs an error
        /// <remarks>
        /// Error-level messages should be used to describe issues which 
        /// cause an operation to fail. In these situations,
		/// application will not crash
        /// </remarks>
        /// </summary>
        /// <param name="message">message for the error</param>
        protected void LogError(string message)
        {
            if (logger.IsErrorEnabled)
                logger.Error(message);
        }

        /// <summary>
        /// Logs an error
        /// <remarks>
        /// Error-level messages should be used to describe issues which 
        /// cause an operation to fail. In these situations,
		/// application will not crash
        /// </remarks>
        /// </summary>
        /// <param name="message">message for the error</param>
        /// <param name="e">exception causing this error</param>
        protected void LogError(string message, Exception e)
        {
            if (logger.IsErrorEnabled)
                logger.Error(message, e);
        }

        /// <summary>
        /// Log debug messages
        /// <remarks>
        /// A trace message to log for debugging purposes, 
        /// Typically, this is used to log progress points in 
        /// methods. For example, when the application has 
        /// had its initialized method called and when it is returning
        /// normally at the end of the method.
        /// </remarks>
        /// </summary>
        /// <param name="message">message to log</param>
        protected void LogDebug(string message)
        {
            if (logger.IsDebugEnabled)
                logger.Debug(message);
        }

        /// <summary>
        /// Log debug messages including an exception trace.
        /// <remarks>A trace message to log for debugging purposes, 
        /// Typically, this is used to log progress points in 
        /// methods. For example, when the application has 
        /// had its initialized method called and when it is returning
        /// normally at the end of the method.
        /// </remarks>
        /// </summary>
        /// <param name="message">message to log</param>
        protected void LogDebug(string message, Exception e)
        {
            if (logger.IsDebugEnabled)
                logger.Debug(message, e);
        }

        /// <summary>
        /// Log a fatal message.
        /// <remarks>
        /// descibes an unrecoverable exception
        /// </remarks>
        /// </summary>
        /// <param name="message">message describing event.</param>
        protected void LogFatal(string message)
        {
            if (logger.IsFatalEnabled)
                logger.Fatal(message);
        }

        /// <summary>
        /// Log a fatal message.
        /// <remarks>It's really an unrecoverable exception
        /// </remarks>
        /// </summary>
        /// <param name="message">message describing event.</param>
        /// <param name="e">exception to log</param>
        protected void LogFatal(string message, Exception e)
        {
            if (logger.IsFatalEnabled)
                logger.Fatal(message, e);
        }
    }
}
