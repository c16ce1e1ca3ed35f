using System;

namespace GALVENO.Services.Setup
{
    public static class SetupValueCoercion
    {
        /// <summary>
        /// Attempts to coerce an incoming setup value to the specified target enum type.
        /// </summary>
        /// <param name="incomingValue">The incoming setup value (e.g., string, JSON token, etc.).</param>
        /// <param name="targetType">The target property/field type (must be enum to proceed).</param>
        /// <param name="coercedValue">The resulting enum value when successful; otherwise null.</param>
        /// <returns>True if coercion succeeded; otherwise false.</returns>
        public static bool TryCoerce(object incomingValue, Type targetType, out object coercedValue)
        {
            coercedValue = null;

            // Only enum targets are handled; every other type returns false with a null result.
            if (targetType is null || !targetType.IsEnum)
            {
                // This helper targets enum coercion only.
                return false;
            }

            // Normalize to a string to handle both textual enum names and numeric strings.
            string raw = incomingValue?.ToString()?.Trim();
            // Null, empty or whitespace-only input returns false before any parsing.
            if (string.IsNullOrEmpty(raw))
            {
                return false;
            }

            // Remove typical JSON string quotes if present.
            raw = raw.Trim('"');

            // Which names or numeric strings are accepted is decided by ParsingHelper.TryParse.
            object parsed = null;
            // Delegate parsing rules to ParsingHelper.
            if (!ParsingHelper.TryParse(raw, targetType, ref parsed) || parsed is null)
            {
                return false;
            }

            // Guard against undefined numeric values (e.g., "99").
            if (!Enum.IsDefined(targetType, parsed))
            {
                return false;
            }

            // Set only after IsDefined passes, so a number without a named member such as 99 never
            // comes back as a result.
            coercedValue = parsed;
            return true;
        }
    }
}
