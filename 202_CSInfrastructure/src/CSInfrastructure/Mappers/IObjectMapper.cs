using System;
using System.Collections.Generic;

namespace CSInfrastructure.Mappers
{
    /// <summary>
    /// Maps objects of one model to another, sharing one <see cref="IReferenceDictionary"/> so that
    /// mapped objects can refer to ones mapped before them.
    /// </summary>
    public interface IObjectMapper
    {
        T Map<T>(object obj) where T : class;

        /// <summary>Maps with extra items for the converters; <paramref name="action"/> fills them.</summary>
        T Map<T>(object obj, Action<IDictionary<string, object>> action) where T : class;

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
            where TSource : class
            where TDestination : class;

        void ClearReferencesMap();

        IReferenceDictionary ReferenceDictionary { get; set; }
    }
}
