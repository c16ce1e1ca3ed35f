using System;

namespace PrideZa.PropertyGrid.Utils
{
    /// <summary>
    /// Argument checks of the property grid; a failed check throws.
    /// </summary>
    public static class Ensure
    {
        public static T NotNull<T>(T argument, string argumentName)
        {
            if (argument is null)
            {
                throw new ArgumentNullException(argumentName);
            }

            return argument;
        }

        public static string NotEmpty(string argument, string argumentName)
        {
            if (argument is null)
            {
                throw new ArgumentNullException(argumentName);
            }

            if (argument.Length == 0)
            {
                throw new ArgumentException("Value must not be empty.", argumentName);
            }

            return argument;
        }

        public static void Equals<T>(T first, T second, string firstName, string secondName)
        {
            if (!Equals(first, second))
            {
                throw new ArgumentException($"'{firstName}' ({first}) must equal '{secondName}' ({second}).", firstName);
            }
        }
    }
}
