/*
 * AutoMapper type converter from FlexibleEnum<T> to the plain enum. It returns the cast value
 * unless the integer form is int.MaxValue.
 */
namespace Tortetra.Conversion.Implementation.TypeConverters
{
    using System;

    using AutoMapper;

    using CSInfrastructure;

    using ModelExchanger.AnalysisDataModel.Enums;

    public class FlexibleEnumToEnumConverter<T> : ITypeConverter<FlexibleEnum<T>, T> where T : struct, Enum
    {
        public T Convert(FlexibleEnum<T> source, T destination, ResolutionContext context)
        {
            if ((int)source == int.MaxValue)
            {
                // In that case only a Member2DType whose text is materiallayer, in any letter
                // case, maps to SeparatedReinforcement; every other value gives default(T).
                if (typeof(T) == typeof(Member2DType) && ((string)source).ToLower() == "materiallayer")
                {
                    return (T)(object)Member2DType.SeparatedReinforcement;
                }

                return default;
            }
            return (T)source;
        }
    }
}
