/*
 * AutoMapper type converter that wraps a plain enum value in a FlexibleEnum<T> through its
 * constructor; the destination and context are not used.
 */
namespace Tortetra.Conversion.Implementation.TypeConverters
{
    using System;

    using AutoMapper;

    using CSInfrastructure;
    
    public class EnumToFlexibleEnumConverter<T> : ITypeConverter<T, FlexibleEnum<T>> where T : struct, Enum
    {
        public FlexibleEnum<T> Convert(T source, FlexibleEnum<T> destination, ResolutionContext context)
        {
            return new FlexibleEnum<T>(source);
        }
    }
}
