using AutoMapper;
using DataModelDataAccess.Subtypes;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using Tortetra.Conversion.Implementation.TypeConverters;

namespace Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    /// <summary>
    /// Registers the curve converters: a curve's nodes are the nodes already mapped, found by
    /// name, never new copies.
    /// </summary>
    public class SenCurveProfile : Profile
    {
        public SenCurveProfile()
        {
            CreateMap<Curve<StructuralPointConnection>, Curve>().ConvertUsing<SenCurveTypeConverter>();
            CreateMap<Curve, Curve<StructuralPointConnection>>().ConvertUsing<SenCurveToCoreCurveConverter>();
        }
    }
}
