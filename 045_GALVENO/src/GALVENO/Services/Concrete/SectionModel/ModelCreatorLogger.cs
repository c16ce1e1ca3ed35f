/*
 * Gives callers a single log4net logger named ModelCreatorLogger, held by an instance built on the
 * first read of Logger.
 */
using log4net;

namespace GALVENO.Services.Concrete.SectionModel
{
    public sealed class ModelCreatorLogger
    {
        private static ModelCreatorLogger instance = null;
        private ILog _Logger = LogManager.GetLogger("ModelCreatorLogger");

        /// <summary>
        /// Private, so only the Logger getter can create an instance.
        /// </summary>
        private ModelCreatorLogger()
        {

        }

        public static ILog Logger
        {
            get
            {
                if (instance == null)
                {
                    instance = new ModelCreatorLogger();
                }
                return instance._Logger;
            }
        }
    }
}
