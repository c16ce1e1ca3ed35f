/*
 * Prism log calls are passed on to a log4net logger supplied by the caller. Each Prism category
 * goes to the matching log4net level, and a message is written only when that level is enabled.
 */
using log4net;
using Prism.Logging;

namespace GALVENO.UI.Common
{
    public class Log4NetFacade : ILoggerFacade
    {
        private readonly ILog logger;

        public Log4NetFacade(ILog logger)
        {
            this.logger = logger;
        }

        public void Log(string message, Category category, Priority priority)
        {
            switch (category)
            {
                case Category.Debug:
                    if (logger.IsDebugEnabled)
                        logger.Debug(message);
                    break;
                // Prism has no Error category, so exceptions go to log4net's Error level.
                case Category.Exception:
                    if (logger.IsErrorEnabled)
                        logger.Error(message);
                    break;
                case Category.Info:
                    if (logger.IsInfoEnabled)
                        logger.Info(message);
                    break;
                case Category.Warn:
                    if (logger.IsWarnEnabled)
                        logger.Warn(message);
                    break;
                // Any category value without a case here writes nothing.
                default:
                    break;
            }
        }
    }
}
