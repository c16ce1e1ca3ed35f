/*
 * Lazily creates one holder instance and exposes its log4net logger, registered under the name
 * IntDiagramLogger, through Logger.
 */
using log4net;

namespace GALVENO.Services.Concrete.IntDiagram
{
    public sealed class IntDiagramLogger
    {
        private static IntDiagramLogger instance = null;
        private ILog _Logger = LogManager.GetLogger("IntDiagramLogger");

        private IntDiagramLogger()
        {

        }

        public static ILog Logger
        {
            get
            {
                // The first read builds the instance; later reads reuse it.
                if (instance == null)
                {
                    instance = new IntDiagramLogger();
                }
                return instance._Logger;
            }
        }
    }
}
