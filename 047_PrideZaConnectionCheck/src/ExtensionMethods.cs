namespace PrideZa.ConnectionCheck
{
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Class for extension methods
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Checks whether the provided values are within a certain tolerance of each other
        /// </summary>
        /// <param name="baseValue">Base value for comparison</param>
        /// <param name="otherValue">Value for comparison</param>
        /// <param name="tolerance">Comparison tolerance</param>
        /// <returns>True if the tested values are within the provided range and false otherwise</returns>
        public static bool EqualsWithTolerance(this double baseValue, double otherValue, double tolerance)
        {
            // The comparison is inclusive, so a difference exactly equal to the tolerance counts
            // as equal; a negative tolerance makes every comparison false.
            if (Math.Abs(baseValue - otherValue) <= tolerance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies all provided properties from one object to another
        /// </summary>
        /// <typeparam name="T">Type of variable that will be copied</typeparam>
        /// <param name="source">Source object to be copied</param>
        /// <param name="dest">Destination object where the values will be copied to</param>
        public static void CopyPropertiesTo<T>(this T source, T dest)
        {
            // Only properties declared on T itself are copied, so when T is an interface the
            // members of its base interfaces are not picked up here.
            var properties = typeof(T).GetProperties().Where(prop => prop.CanRead && prop.CanWrite);

            foreach (var propInfo in properties)
            {
                // Values are copied by reference, so reference-typed properties end up shared
                // between source and destination.
                propInfo.SetValue(dest, propInfo.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// Copies properties mutual for all interfaces implemented by this object.
        /// </summary>
        /// <param name="source">Source object to be copied from</param>
        /// <param name="dest">Destination object where the values will be copied to</param>
        public static void CopyAllCommonPropertiesTo(this object source, object dest)
        {
            // A null destination yields no interfaces, so the loop below does nothing; a null
            // source still throws on GetType.
            var destInterfaces = dest?.GetType().GetInterfaces() ?? Type.EmptyTypes;

            var novejInterfaces = source.GetType()
                .GetInterfaces();

            var copyMethod = typeof(ExtensionMethods).GetMethod(nameof(CopyPropertiesTo), BindingFlags.Static | BindingFlags.Public);

            // Only interfaces implemented by both objects are copied, each through its own closed
            // generic copy, so properties outside any shared interface stay untouched.
            foreach (var currentInterface in destInterfaces.Intersect(novejInterfaces))
            {
                copyMethod?.MakeGenericMethod(currentInterface).Invoke(null, new object[] { source, dest });
            }
        }

        /// <summary>
        /// Returns a value of the power of 2 for a given number
        /// </summary>
        /// <param name="value">Number to be squared</param>
        /// <returns>Square of the input number</returns>
        public static double Squared(this double value)
        {
            return value * value;
        }
    }
}
