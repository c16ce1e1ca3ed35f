using System.Collections.Immutable;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Carried data for object property is associated with. Object data contains information that is not related
/// to any property. So the object data can be shared across multiple properties.
/// </summary>
public sealed class ObjectData
{
    /// <summary>
    /// Extensible user data
    /// </summary>
    public ImmutableDictionary<string, object> UserData { get; }
    /// <summary>
    /// Create an empty object data
    /// </summary>
    internal ObjectData()
    {
        // UserData is never null on this path, so readers need no null check.
        UserData = ImmutableDictionary<string, object>.Empty;
    }

    /// <summary>
    /// Create an object data with user data
    /// </summary>
    internal ObjectData(ImmutableDictionary<string, object> userData)
    {
        UserData = userData;
    }

    /// <summary>
    /// Return an exact copy of the current object data with new user data
    /// </summary>
    /// <param name="userData">New user data</param>
    public ObjectData WithUserData(ImmutableDictionary<string, object> userData)
    {
        Ensure.NotNull(userData, nameof(userData));
        // ObjectData holds no other state, so the result depends only on userData. This instance
        // stays unchanged.
        return new ObjectData(userData);
    }
}
