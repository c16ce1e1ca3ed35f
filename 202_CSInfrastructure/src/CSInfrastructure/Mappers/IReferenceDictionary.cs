using System.Collections.Generic;

namespace CSInfrastructure.Mappers
{
    /// <summary>
    /// Objects already converted during one model conversion, found again by type and name so that
    /// later objects can refer to them instead of converting them twice.
    /// </summary>
    public interface IReferenceDictionary
    {
        /// <summary>Records an object under its name (or under <paramref name="name"/> when given).</summary>
        void Add(object item, string name = null);

        /// <summary>The object of exactly type T with that name; throws when there is none.</summary>
        T GetReferenceObject<T>(string name) where T : class;

        /// <summary>Like <see cref="GetReferenceObject{T}"/>, but null for a null name or a miss.</summary>
        T SafeGetReferenceObject<T>(string name) where T : class;

        /// <summary>The object of type T or of a type derived from T with that name; throws when there is none.</summary>
        T GetDerivedReferenceObject<T>(string name) where T : class;

        /// <summary>The objects of exactly type T with the given names, in the order of the names.</summary>
        IReadOnlyList<T> GetItemsFor<T>(IEnumerable<string> names) where T : class;

        /// <summary>Forgets every object.</summary>
        void Reset();
    }
}
