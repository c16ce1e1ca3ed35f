/*
 * Turns one load-combination entry into its Sen form. The referenced load case is swapped for the
 * Sen load case that the getter returns for that case's name, and factor and multiplier are kept.
 */
using AutoMapper;
using CSInfrastructure;
using CSInfrastructure.CodeContracts;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Infrastructure;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;

namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Load {
    public sealed class StructuralLoadCombinationDataConverterToSen : ITypeConverterWithReferenceGetter<StructuralLoadCombinationData, StructuralLoadCombinationDataBase<SenStructuralLoadCase>, SenStructuralLoadCase> {
        public StructuralLoadCombinationDataBase<SenStructuralLoadCase> ConvertWithGetter(StructuralLoadCombinationData source, System.Func<string, SenStructuralLoadCase> referenceGetterFunc) {
            Guard.IsNotNull(source, nameof(source));
            Guard.IsNotNull(referenceGetterFunc, nameof(referenceGetterFunc));
            // source.LoadCase must be set, because its Name is read here; the getter is called
            // exactly once per entry.
            return new StructuralLoadCombinationDataBase<SenStructuralLoadCase>(referenceGetterFunc(source.LoadCase.Name), source.Factor, source.Multiplier);
        }
    }
}
