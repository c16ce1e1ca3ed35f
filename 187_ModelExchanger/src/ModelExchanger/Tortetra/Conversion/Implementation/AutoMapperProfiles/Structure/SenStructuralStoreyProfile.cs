/*
 * Defines an AutoMapper profile that maps storeys between the analysis model's StructuralStorey
 * and the data-access SenStructuralStorey in both directions.
 */
using AutoMapper;

using ModelExchanger.AnalysisDataModel.StructuralElements;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure;

public sealed class SenStructuralStoreyProfile : Profile
{
    #region Public Constructors

    public SenStructuralStoreyProfile()
    {
        // ReverseMap also registers the SenStructuralStorey-to-StructuralStorey direction, so
        // stored storeys convert back to the analysis type.
        _ = this.CreateMap<StructuralStorey, DataAccess.Models.Model.SenStructuralStorey>()
            .ReverseMap();
    }

    #endregion Public Constructors
}
