/*
 * Converts one SEN load combination entry into StructuralLoadCombinationData. It resolves the
 * entry's load case by name through the caller's getter and rounds the factor to two decimals.
 */
using System;
using AutoMapper;
using CSInfrastructure.CodeContracts;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Infrastructure;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;

namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Load
{
    public sealed class StructuralLoadCombinationDataConverterToCore
        : ITypeConverterWithReferenceGetter<StructuralLoadCombinationDataBase<SenStructuralLoadCase>,
            StructuralLoadCombinationData, StructuralLoadCase>,
          ITypeConverter<StructuralLoadCombinationDataBase<SenStructuralLoadCase>,
              StructuralLoadCombinationData>

    {
        public StructuralLoadCombinationData ConvertWithGetter(
            StructuralLoadCombinationDataBase<SenStructuralLoadCase> source,
            Func<string, StructuralLoadCase> referenceGetterFunc)
        {
            Guard.IsNotNull(source, nameof(source));
            Guard.IsNotNull(referenceGetterFunc, nameof(referenceGetterFunc));

            // Math.Round with two digits rounds halves to even by default: 1.234 becomes 1.23,
            // 0.125 becomes 0.12 and 0.375 becomes 0.38.
            var foctor = Math.Round(source.Factor, 2);
            // The load case is found by source.LoadCase.Name; Multiplier passes through unchanged.
            return new StructuralLoadCombinationData(referenceGetterFunc.Invoke(source.LoadCase.Name), foctor ,
                                                     source.Multiplier);
        }
    }
}
