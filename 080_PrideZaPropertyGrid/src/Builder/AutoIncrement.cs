/*
 * Hands out consecutive integers, starting at zero, one per call.
 */
namespace PrideZa.PropertyGrid.Builder
{
    internal static class AutoIncrement
    {
        private static int _number;
        public static int Get()
        {
            return _number++;
        }
    }
}
