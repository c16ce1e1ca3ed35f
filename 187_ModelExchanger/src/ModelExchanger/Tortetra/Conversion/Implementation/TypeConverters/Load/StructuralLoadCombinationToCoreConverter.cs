/*
 * Builds an analysis-model load combination from its Sen form. Identity, name and category are
 * copied. Every combination entry is converted through the injected list converter, which resolves
 * each entry's load case by name with the caller's getter. Description, national standard and type
 * are then set on the new object.
 */
using System;
using System.Linq;
using AutoMapper;
using CSInfrastructure;
using CSInfrastructure.CodeContracts;
using Infrastructure.Geometry;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Infrastructure;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;

namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Load {
    public sealed class StructuralLoadCombinationToCoreConverter : ITypeConverter<SenStructuralLoadCombination, StructuralLoadCombination> {
        /// <summary>
        /// Converts Sen combination entries back to the core entry type, resolving
        /// StructuralLoadCase references through the getter.
        /// </summary>
        private readonly EnumerableConverterGeneral<StructuralLoadCombinationDataBase<SenStructuralLoadCase>, StructuralLoadCombinationData, StructuralLoadCase> toCore;

        public StructuralLoadCombinationToCoreConverter(EnumerableConverterGeneral<StructuralLoadCombinationDataBase<SenStructuralLoadCase>, StructuralLoadCombinationData, StructuralLoadCase> converter) {
            toCore = Guard.IsNotNull(converter, nameof(converter));
        }

        /// <summary>
        /// Declared to return the base type StructuralAnalysisObjectBase, though the object built
        /// here is a StructuralLoadCombination.
        /// </summary>
        public StructuralAnalysisObjectBase ConvertWithGetter(SenStructuralLoadCombination source, Func<string, StructuralLoadCase> referenceGetterFunc) {
            Guard.IsNotNull(source, nameof(source));
            Guard.IsNotNull(referenceGetterFunc, nameof(referenceGetterFunc));

            // A null source.Combinations fails the list converter's guard before the combination
            // is created; the converted list is copied once more by ToList.
            StructuralLoadCombination structuralLoadCombination = new StructuralLoadCombination(source.Id, source.Name, source.Category, toCore.ConvertWithGetter(source.Combinations, referenceGetterFunc).ToList()) {
                Description = source.Description,
                NationalStandard = source.NationalStandard,
                Type = source.Type
            };

            return structuralLoadCombination;
        }
    }
}
