using System;
using System.Globalization;

namespace GALVENO.Services
{
    /// <summary>
    /// Parses the texts of stored setup values (XML elements, incoming setup values) into their
    /// types: numbers in the invariant culture (as XElement writes them), booleans, enum names
    /// (case ignored) and numbers of enum members.
    /// </summary>
    public static class ParsingHelper
    {
        public static bool TryParse<T>(string text, out T value)
        {
            object parsed = null;
            if (TryParse(text, typeof(T), ref parsed) && parsed is T)
            {
                value = (T)parsed;
                return true;
            }
            value = default(T);
            return false;
        }

        public static bool TryParse(string text, Type type, ref object value)
        {
            if (text == null || type == null)
                return false;

            string s = text.Trim();
            Type target = Nullable.GetUnderlyingType(type) ?? type;

            if (target == typeof(string))
            {
                value = text;
                return true;
            }

            if (target.IsEnum)
            {
                if (s.Length == 0)
                    return false;
                try
                {
                    value = Enum.Parse(target, s, true);
                    return true;
                }
                catch (ArgumentException)
                {
                    return false;
                }
                catch (OverflowException)
                {
                    return false;
                }
            }

            if (target == typeof(double))
            {
                double d;
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                    || double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                {
                    value = d;
                    return true;
                }
                return false;
            }

            if (target == typeof(bool))
            {
                bool b;
                if (bool.TryParse(s, out b))
                {
                    value = b;
                    return true;
                }
                return false;
            }

            if (target == typeof(int))
            {
                int i;
                if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                {
                    value = i;
                    return true;
                }
                return false;
            }

            try
            {
                value = Convert.ChangeType(s, target, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return false;
            }
        }
    }
}
