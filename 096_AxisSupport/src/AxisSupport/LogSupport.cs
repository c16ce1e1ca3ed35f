/*
 * Holds a private static flag that Initialize sets to true on its first call; later calls change
 * nothing.
 */
namespace AxisSupport
{
    public class LogSupport
    {
        #region Data
        static private bool isInited = false;
        #endregion

        #region Constructor
        public LogSupport()
        {
        }
        #endregion

        public static void Initialize()
        {
            if (!isInited)
            {
                isInited = true;
            }
        }
    }
}
