using System;

namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Infrastructure
{
    /// <summary>Converts an object whose references are found by name through the given getter.</summary>
    public interface ITypeConverterWithReferenceGetter<in TSource, out TDestination, TStructuralObject>
    {
        TDestination ConvertWithGetter(TSource source, Func<string, TStructuralObject> referenceGetterFunc);
    }
}
