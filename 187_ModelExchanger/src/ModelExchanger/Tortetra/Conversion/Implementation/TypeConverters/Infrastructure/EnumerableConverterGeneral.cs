/*
 * Converts a sequence of source items into a list of destination items using an injected per-item
 * converter. Each item is given the same function, which resolves referenced structural objects by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CSInfrastructure;
using CSInfrastructure.CodeContracts;

namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Infrastructure {
    public class EnumerableConverterGeneral<TSource, TDestination, TStructuralObject> : ITypeConverter<IEnumerable<TSource>, IEnumerable<TDestination>>
        where TSource : class
        where TDestination : class
        where TStructuralObject : class, IHasName, IHasId {

        /// <summary>
        /// Converts a single item; it is checked for null once at construction.
        /// </summary>
        private readonly ITypeConverterWithReferenceGetter<TSource, TDestination, TStructuralObject> itemConvertor;

        public EnumerableConverterGeneral(ITypeConverterWithReferenceGetter<TSource, TDestination, TStructuralObject> itemConvertor) {
            this.itemConvertor = Guard.IsNotNull(itemConvertor, nameof(itemConvertor));
        }

        /// <summary>
        /// A null source or getter fails its guard before any item is converted; an empty source
        /// gives an empty list.
        /// </summary>
        public IEnumerable<TDestination> ConvertWithGetter(IEnumerable<TSource> source, Func<string, TStructuralObject> referenceGetterFunc) {
            Guard.IsNotNull(source, nameof(source));
            Guard.IsNotNull(referenceGetterFunc, nameof(referenceGetterFunc));

            // ToList runs the conversion at once, so every getter lookup happens during this call
            // rather than when the result is enumerated later.
            return source.Select(dataItem => itemConvertor.ConvertWithGetter(dataItem, referenceGetterFunc)).ToList();
        }
    }
}
