/*
 * Converts member connections between the core model and the Sen model in both directions. The
 * connected member is looked up by name in the mapping context, so it links to an object that was
 * already converted rather than building a new copy. After a reverse mapping, the result goes to
 * two value checks, each given a factory for a zero stiffness value.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    public class SenRelConnectsStructuralMemberProfile : Profile
    {
        public SenRelConnectsStructuralMemberProfile()
        {
            // Member is matched by the source member's Name, so each connected member needs a
            // unique name that was registered in the context before this map runs.
            CreateMap<RelConnectsStructuralMember, SenRelConnectsStructuralMember>()
               .ForMember(x => x.Member, opt => opt.MapFrom((source, _, _, ctx) => ctx.GetReferenceObject<SenStructuralCurveMember>(source.Member.Name)))
                .ReverseMap()
               .ForMember(x => x.Member, opt => opt.MapFrom((source, _, _, ctx) => ctx.GetReferenceObject<StructuralCurveMember>(source.Member.Name)))
               .AfterMap((source, destination, context) =>
               {
                   // The factories supply zero values in newtons per metre and newton-metres per
                   // radian; the core object is passed to each check only after all its members
                   // have been mapped.
                   SenTranslationConverter.CheckValuesToCore(destination,
                       () => new UnitsNet.ForcePerLength(0, UnitsNet.Units.ForcePerLengthUnit.NewtonPerMeter));
                   SenRotationalConverter.CheckValuesToCore(destination,
                       () => new UnitsNet.RotationalStiffness(0, UnitsNet.Units.RotationalStiffnessUnit.NewtonMeterPerRadian));
               });
        }
    }
}
