using System;
using System.Collections.Generic;
using System.Linq;

namespace CSInfrastructure.Extensions
{
    public static class StringExtensions
    {
        /// <summary>Splits the text at <paramref name="separator"/> and converts every part.</summary>
        public static IEnumerable<string> ConvertTo(this string text, Func<string, string> conversion, char separator)
        {
            if (text == null)
            {
                return Enumerable.Empty<string>();
            }

            return text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(conversion).ToArray();
        }

        public static string UppercaseFirst(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return char.ToUpperInvariant(text[0]) + text.Substring(1);
        }

        /// <summary>The member of T named by the text (case-insensitive), else <paramref name="defaultValue"/>.</summary>
        public static T ToEnum<T>(this string text, T defaultValue) where T : struct, Enum
        {
            return !string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), true, out T value) && Enum.IsDefined(typeof(T), value)
                ? value
                : defaultValue;
        }
    }
}
