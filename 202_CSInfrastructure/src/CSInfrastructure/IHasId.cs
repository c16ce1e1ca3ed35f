using System;

namespace CSInfrastructure
{
    /// <summary>
    /// An object with a unique identifier.
    /// </summary>
    public interface IHasId
    {
        Guid Id { get; }
    }
}
