using System;
using System.Collections.Generic;
using System.Linq;

namespace CSInfrastructure.CodeContracts
{
    /// <summary>
    /// Argument checks that throw at once; each check returns its argument so it can be used in an
    /// assignment (also as an extension: <c>x.IsNotNull(nameof(x))</c>).
    /// </summary>
    public static class Guard
    {
        public static T IsNotNull<T>(this T value, string name, string message = null)
        {
            if (value == null)
            {
                throw message == null ? new ArgumentNullException(name) : new ArgumentNullException(name, message);
            }

            return value;
        }

        public static IEnumerable<T> HasAtLeastNElements<T>(this IEnumerable<T> source, int count, string name, string message = null)
        {
            IsNotNull(source, name, message);
            if (source.Count() < count)
            {
                throw new ArgumentException(message ?? $"At least {count} elements are expected", name);
            }

            return source;
        }

        public static IEnumerable<T> HasExactlyNElements<T>(this IEnumerable<T> source, int count, string name, string message = null)
        {
            IsNotNull(source, name, message);
            if (source.Count() != count)
            {
                throw new ArgumentException(message ?? $"Exactly {count} elements are expected", name);
            }

            return source;
        }

        public static void IsTrue<TException>(bool condition, string message) where TException : Exception
        {
            if (!condition)
            {
                throw (TException)Activator.CreateInstance(typeof(TException), message);
            }
        }
    }
}
