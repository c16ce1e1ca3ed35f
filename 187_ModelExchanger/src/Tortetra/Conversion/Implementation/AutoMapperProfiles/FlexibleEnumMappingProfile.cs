/*
 * Registers two-way conversions between four analysis-model enums and their FlexibleEnum wrappers.
 * Each direction hands the work to a generic converter type closed over that enum, so AutoMapper
 * skips member-by-member mapping and leaves the whole result to the converter. Adding another enum
 * needs both maps, or AutoMapper will have no map for the missing direction.
 */
using AutoMapper;
using CSInfrastructure;
using ModelExchanger.AnalysisDataModel.Enums;
using Tortetra.Conversion.Implementation.TypeConverters;

namespace Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    /// <summary>
    /// Provides an auto mapper profile for flexible enums.
    /// </summary>
    public class FlexibleEnumMappingProfile : Profile
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="FlexibleEnumMappingProfile" /> class.
        /// </summary>
        public FlexibleEnumMappingProfile()
        {
            // Enum to wrapper: the generic ConvertUsing overload lets AutoMapper create the
            // converter itself, so no converter instance is passed here.
            CreateMap<ActionLoadType, FlexibleEnum<ActionLoadType>>().ConvertUsing<EnumToFlexibleEnumConverter<ActionLoadType>>();
            // Wrapper back to enum; each enum below repeats this same pair.
            CreateMap<FlexibleEnum<ActionLoadType>, ActionLoadType>().ConvertUsing<FlexibleEnumToEnumConverter<ActionLoadType>>();

            CreateMap<Load, FlexibleEnum<Load>>().ConvertUsing<EnumToFlexibleEnumConverter<Load>>();
            CreateMap<FlexibleEnum<Load>, Load>().ConvertUsing<FlexibleEnumToEnumConverter<Load>>();

            CreateMap<Member1DType, FlexibleEnum<Member1DType>>().ConvertUsing<EnumToFlexibleEnumConverter<Member1DType>>();
            CreateMap<FlexibleEnum<Member1DType>, Member1DType>().ConvertUsing<FlexibleEnumToEnumConverter<Member1DType>>();

            CreateMap<Member2DType, FlexibleEnum<Member2DType>>().ConvertUsing<EnumToFlexibleEnumConverter<Member2DType>>();
            CreateMap<FlexibleEnum<Member2DType>, Member2DType>().ConvertUsing<FlexibleEnumToEnumConverter<Member2DType>>();
        }
    }
}
