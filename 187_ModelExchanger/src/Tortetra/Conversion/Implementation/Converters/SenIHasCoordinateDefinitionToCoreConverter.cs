/*
 * Fills a core coordinate definition from a Sen one in place. The definition is copied first and
 * then decides which pair of start and end points is written. A relative definition takes the raw
 * numbers; any other definition treats them as meters. The other pair is set to null, so only one
 * pair is ever populated.
 */
using CSInfrastructure.Converters;
using DataModelDataAccess.Interfaces;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using UnitsNet;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class SenIHasCoordinateDefinitionToCoreConverter : 
        IModelConverter<IHasSenCoordinateDefinition, IHasCoordinateDefinition>
    {
        public IHasCoordinateDefinition Convert(IHasSenCoordinateDefinition source, IHasCoordinateDefinition destination)
        {
            if (source == null || destination == null)
                return null;

            destination.CoordinateDefinition = source.CoordinateDefinition;
            if (destination.CoordinateDefinition == CoordinateDefinition.Relative)
            {
                destination.StartPointAbsolute = null;
                destination.EndPointAbsolute = null;
                destination.StartPointRelative = source.StartPoint;
                destination.EndPointRelative = source.EndPoint;
            }
            else
            {
                destination.StartPointRelative = null;
                destination.EndPointRelative = null;
                // For example, StartPoint 2.5 with a non-relative definition becomes a length of
                // 2.5 m, while both relative points become null.
                destination.StartPointAbsolute = Length.FromMeters(source.StartPoint);
                destination.EndPointAbsolute = Length.FromMeters(source.EndPoint);
            }                
            return destination;
        }
    }
}
