/*
 * Sends program messages to log4net under the logger "NORTATRO.PELDEZA". If nothing has configured
 * log4net by the time Log is first used, it falls back to log4net's basic console setup.
 */
using System;

namespace NORTATRO.PELDEZA.Client.Common
{
    /// <summary>程序日志，交给 log4net</summary>
    public static class Log
    {
        private static readonly log4net.ILog logger = Create();

        private static log4net.ILog Create()
        {
            if (!log4net.LogManager.GetRepository().Configured)
            {
                log4net.Config.BasicConfigurator.Configure();
            }
            return log4net.LogManager.GetLogger("NORTATRO.PELDEZA");
        }

        public static void Debug(string message)
        {
            logger.Debug(message);
        }

        public static void Error(string message)
        {
            logger.Error(message);
        }
    }
}
