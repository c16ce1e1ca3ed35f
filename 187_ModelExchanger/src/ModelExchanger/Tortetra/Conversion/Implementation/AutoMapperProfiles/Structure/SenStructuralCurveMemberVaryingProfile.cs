/*
 * Maps varying curve members in both directions between the analysis and Tortetra models, matching
 * properties by name.
 */
using AutoMapper;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure
{
    public class SenStructuralCurveMemberVaryingProfile : Profile
    {
        public SenStructuralCurveMemberVaryingProfile()
        {

            // ParentBeamId is left unset when mapping to the Tortetra type, while the reverse map
            // copies by name without exclusions.
            CreateMap<StructuralCurveMemberVarying, SenStructuralCurveMemberVarying>()
                .ForMember(destination => destination.ParentBeamId, y => y.Ignore())
                .ReverseMap();

        }

    }
}
