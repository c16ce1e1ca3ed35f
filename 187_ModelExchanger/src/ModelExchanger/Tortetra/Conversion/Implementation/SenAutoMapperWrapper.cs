/*
 * Wraps an AutoMapper IMapper so that every mapping call carries one shared reference dictionary.
 * The dictionary goes into the mapping options' Items under the key "ReferenceDictionary", where
 * code running inside the mapping can reach it. It lives across calls: ClearReferencesMap resets
 * it, and SenExport and SenImport call that at the start of each conversion so that entries from
 * an earlier model are not reused. The property lets a caller read the filled dictionary after
 * mapping, or swap in another one.
 */
using System;
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Mappers;
using JetBrains.Annotations;
using IObjectMapper = CSInfrastructure.Mappers.IObjectMapper;

namespace ModelExchanger.Tortetra.Conversion.Implementation
{
    public sealed class SenAutoMapperWrapper : IObjectMapper
    {
        public SenAutoMapperWrapper([NotNull] IMapper mapper,
                                    [NotNull] IReferenceDictionary referenceDictionary)
        {
            this.mapper = Guard.IsNotNull(mapper, nameof(mapper));
            this.referenceDictionary = Guard.IsNotNull(referenceDictionary, nameof(referenceDictionary));
        }


        public T Map<T>(object obj) where T : class
        {
            return this.mapper.Map<T>(obj, options =>
                                               {
                                                   options.Items["ReferenceDictionary"] = this.referenceDictionary;
                                               });
        }


        public T Map<T>(object obj, Action<System.Collections.Generic.IDictionary<string, object>> action)
            where T : class
        {
            return this.mapper.Map<T>(obj, options =>
                                               {
                                                   action(options.Items);
                                                   // The caller's action runs first, so any
                                                   // "ReferenceDictionary" entry it writes is
                                                   // overwritten by the wrapper's own dictionary.
                                                   options.Items["ReferenceDictionary"] = this.referenceDictionary;
                                               });
        }


        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
            where TSource : class
            where TDestination : class
        {
            return this.mapper.Map<TSource, TDestination>(source, destination, options =>
                                        {
                                            options.Items["ReferenceDictionary"] = this.referenceDictionary;
                                        });
        }


        public void ClearReferencesMap()
        {
            this.referenceDictionary.Reset();
        }


        public IReferenceDictionary ReferenceDictionary
        {
            get => this.referenceDictionary;
            // A new value is used by every later Map call and by ClearReferencesMap.
            set => this.referenceDictionary = value;
        }


        private readonly IMapper mapper;
        private IReferenceDictionary referenceDictionary;
    }
}
