/*
 * Gives each subclass a log4net logger named after its LogPrefix type, plus level-checked helpers
 * for info, warn, error, debug and fatal messages. The first construction of any subclass loads
 * log4net settings from the application configuration, guarded by a static flag that every
 * subclass shares.
 */
using System;
using log4net;
using log4net.Config;
namespace Rocket.Core.Common
{
    public abstract class LoggerBase
    {
        private static bool isConfigured = false;
        private readonly ILog logger = null;
        /// <summary>
        /// Read in the constructor, so a derived override runs before the derived constructor body
        /// and must not depend on fields that body sets.
        /// </summary>
        protected abstract Type LogPrefix { get; }
        public LoggerBase()
        {
            if (!isConfigured)
            {
                // Runs once for all subclasses, since isConfigured is static; later instances go
                // straight to getting their logger.
                DOMConfigurator.Configure();
                isConfigured = true;
            }
            logger = LogManager.GetLogger(LogPrefix);
        }
        protected void LogInfo(string message)
        {
            // Each helper checks its level first, so a disabled level skips the call; the
            // Exception overloads pass the exception on to log4net.
            if (logger.IsInfoEnabled)
            {
                logger.Info(message);
            }
        }
        protected void LogInfo(string message, Exception e)
        {
            if (logger.IsInfoEnabled)
            {
                logger.Info(message, e);
            }
        }
        protected void LogWarn(string message)
        {
            if (logger.IsWarnEnabled)
            {
                logger.Warn(message);
            }
        }
        protected void LogWarn(string message, Exception e)
        {
            if (logger.IsWarnEnabled)
            {
                logger.Warn(message, e);
            }
        }
        protected void LogError(string message)
        {
            if (logger.IsErrorEnabled)
            {
                logger.Error(message);
            }
        }
        protected void LogError(string message, Exception e)
        {
            if (logger.IsErrorEnabled)
            {
                logger.Error(message, e);
            }
        }
        protected void LogDebug(string message)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug(message);
            }
        }
        protected void LogDebug(string message, Exception e)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug(message, e);
            }
        }
        protected void LogFatal(string message)
        {
            if (logger.IsFatalEnabled)
            {
                logger.Fatal(message);
            }
        }
        protected void LogFatal(string message, Exception e)
        {
            if (logger.IsFatalEnabled)
            {
                logger.Fatal(message, e);
            }
        }
    }
}
