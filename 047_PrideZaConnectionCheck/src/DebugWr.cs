namespace PrideZa.ConnectionCheck
{
    /// <summary>
    /// Debug Writer NuGet only packages cannot contain Debug.WriteLine 
    /// so we re direct all to DebugWrite class that is empty
    /// </summary>
    public static class DebugWr
    {
        /// <summary>
        /// Debug.WriteLine(message)
        /// </summary>
        /// <param name="message">message</param>
        public static void WriteLine(string message)
        {
        }

        /// <summary>
        /// Debug.WriteLine(string.Format(format, args)))
        /// </summary>
        /// <param name="format">format</param>
        /// <param name="args">args</param>
        public static void WriteLine(string format, params object[] args)
        {
        }
    }
}
