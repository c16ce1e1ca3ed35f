/*
 * Fills a core point action on a beam from a Sen one in place. Origin, extent, coordinate
 * definition and repeat are copied directly. The definition then selects where position and delta
 * X go: the relative pair as raw numbers, or the absolute pair as meters. The unused pair is
 * cleared to null, and a null argument returns null without writing anything.
 */
using CSInfrastructure.Converters;
using DataModelDataAccess.Interfaces;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using UnitsNet;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class SenIHasPointStructuralActionOnBeamToCoreConverter : 
        IModelConverter<IHasSenPointStructuralActionOnBeam, IHasPointStructuralActionOnBeam>
    {
        public IHasPointStructuralActionOnBeam Convert(IHasSenPointStructuralActionOnBeam source, IHasPointStructuralActionOnBeam destination)
        {
            if (source == null || destination == null)
                return null;

            destination.Origin = source.Origin;
            destination.Extent = source.Extent;
            destination.CoordinateDefinition = source.CoordinateDefinition;
            destination.Repeat = source.Repeat;

            if (source.CoordinateDefinition == CoordinateDefinition.Relative)
            {
                destination.AbsoluteDeltaX = null;
                destination.AbsolutePositionX = null;
                destination.RelativeDeltaX = source.DeltaX;
                destination.RelativePositionX = source.Position;
            }
            else
            {
                destination.RelativeDeltaX = null;
                destination.RelativePositionX = null;
                // For example, DeltaX 0.25 and Position 3 become 0.25 m and 3 m, and both relative
                // values are null.
                destination.AbsoluteDeltaX = Length.FromMeters(source.DeltaX);
                destination.AbsolutePositionX = Length.FromMeters(source.Position);
            }

            return destination;
        }
    }
}
