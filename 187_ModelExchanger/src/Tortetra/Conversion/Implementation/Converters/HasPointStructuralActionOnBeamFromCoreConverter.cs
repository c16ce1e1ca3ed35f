/*
 * Copies a point action on a beam from the core model onto a Sen object in place. Origin, extent,
 * coordinate definition and repeat are copied as they are, while position and delta X come from
 * the source's GetPosition and GetDeltaX. If either argument is null, nothing is written and null
 * is returned.
 */
using CSInfrastructure.Converters;
using DataModelDataAccess.Interfaces;
using ModelExchanger.AnalysisDataModel.Interfaces;
using UnitsNet;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class HasPointStructuralActionOnBeamFromCoreConverter : 
        IModelConverter<IHasPointStructuralActionOnBeam, IHasSenPointStructuralActionOnBeam>
    {
        public IHasSenPointStructuralActionOnBeam Convert(IHasPointStructuralActionOnBeam source, IHasSenPointStructuralActionOnBeam destination)
        {
            if (source == null || destination == null)
                return null;
            
            destination.Origin = source.Origin;
            destination.Extent = source.Extent;
            destination.CoordinateDefinition = source.CoordinateDefinition;
            destination.Repeat = source.Repeat;

            destination.Position = source.GetPosition();
            destination.DeltaX = source.GetDeltaX();

            return destination;
        }
    }
    
}
