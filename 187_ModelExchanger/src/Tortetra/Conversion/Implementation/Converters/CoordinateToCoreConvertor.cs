/*
 * Converts a SenCoordinate with plain numeric X, Y and Z into a core Coordinate whose components
 * are lengths in meters, keeping the name.
 */
using CSInfrastructure.Converters;
using DataModelDataAccess.Subtypes;
using ModelExchanger.AnalysisDataModel.Subtypes;
using UnitsNet;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class CoordinateToCoreConvertor : 
        IModelConverter<SenCoordinate, Coordinate>
    {        
        public Coordinate Convert(SenCoordinate source, Coordinate destination)
        {
            if (source == null)
                return null;

            // For example, X = 2.5 becomes a length of 2.5 m, and a null source yields null.
            return new Coordinate(source.Name, Length.FromMeters(source.X), Length.FromMeters(source.Y), Length.FromMeters(source.Z));
        }
    }
    
}
