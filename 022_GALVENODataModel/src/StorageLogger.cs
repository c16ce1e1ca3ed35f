/*
 * Holds two static log4net loggers: one named by Constants.AppLogger, and a private
 * "ContainerStorage" logger.
 */
using SyneLin;
using log4net;

namespace GALVENO.DataModel
{
    /// <summary>
    /// Logger dedicated to PStorage logging. 
    /// </summary>
    internal class StorageLogger
    {
        public static readonly ILog AppLogger = LogManager.GetLogger(Constants.AppLogger);

        private static readonly ILog logger = LogManager.GetLogger("ContainerStorage");

        /// <summary>
        /// Every call returns the same shared "ContainerStorage" instance.
        /// </summary>
        public static ILog GetLogger()
        {
            return logger;
        }
    }
}
