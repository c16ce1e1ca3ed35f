using System.Globalization;

namespace PrideZa.PropertyGrid.Utils
{
    /// <summary>
    /// Short identifier made from an object's text (FNV-1a hash of ToString(), eight hex digits), the
    /// same in every run for objects that print alike.
    /// </summary>
    public static class HashId
    {
        public static string Encode(object value)
        {
            string text = value?.ToString() ?? string.Empty;

            uint hash = 2166136261;
            foreach (char c in text)
            {
                hash ^= c;
                hash *= 16777619;
            }

            return hash.ToString("x8", CultureInfo.InvariantCulture);
        }
    }
}
