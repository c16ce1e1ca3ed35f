namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Extesion methods for <see cref="IPropertyChangeScope"/>
/// </summary>
public static class PropertyChangeScopeExtension
{
    /// <summary>
    /// Safe typed version of object in the scope.
    /// </summary>
    public static bool TryGet<T>(this IPropertyChangeScope scope, string key, out T value)
    {
        if (scope.TryGet(key, out object? obj))
        {
            // A missing key, a stored null or a value of another type all give false and
            // default(T).
            if (obj is T casted)
            {
                value = casted;
                return true;
            }
        }

        value = default!;
        return false;
    }
}
