using System;
using System.Collections.Generic;
using AutoMapper;
using CSInfrastructure.Mappers;

namespace CSInfrastructure.Extensions
{
    /// <summary>
    /// Reference lookups for AutoMapper profiles: the mapper puts the conversion's
    /// <see cref="IReferenceDictionary"/> into the mapping items under "ReferenceDictionary".
    /// </summary>
    public static class AutoMapperExtensions
    {
        public const string ReferenceDictionaryKey = "ReferenceDictionary";

        public static IReferenceDictionary GetReferenceDictionary(this ResolutionContext context)
        {
            if (context.Items.TryGetValue(ReferenceDictionaryKey, out var dictionary) && dictionary is IReferenceDictionary referenceDictionary)
            {
                return referenceDictionary;
            }

            throw new InvalidOperationException("The mapping was started without a reference dictionary");
        }

        public static T GetReferenceObject<T>(this ResolutionContext context, string name) where T : class
            => context.GetReferenceDictionary().GetReferenceObject<T>(name);

        public static T SafeGetReferenceObject<T>(this ResolutionContext context, string name) where T : class
            => context.GetReferenceDictionary().SafeGetReferenceObject<T>(name);

        public static T GetDerivedReferenceObject<T>(this ResolutionContext context, string name) where T : class
            => context.GetReferenceDictionary().GetDerivedReferenceObject<T>(name);

        public static IReadOnlyList<T> GetItemsFor<T>(this ResolutionContext context, IEnumerable<string> names) where T : class
            => context.GetReferenceDictionary().GetItemsFor<T>(names);

        /// <summary>
        /// After each mapping the destination is recorded in the reference dictionary, under its
        /// name or under the key that <paramref name="keySelector"/> gives.
        /// </summary>
        public static IMappingExpression<TSource, TDestination> AddDestinationItemToDictionary<TSource, TDestination>(
            this IMappingExpression<TSource, TDestination> mapping,
            Func<TDestination, string> keySelector = null)
        {
            return mapping.AfterMap((source, destination, context) =>
                context.GetReferenceDictionary().Add(destination, keySelector?.Invoke(destination)));
        }
    }
}
