/*
 * Converts a core Coordinate back to a SenCoordinate, copying the name and writing each length
 * component as a number of meters, the inverse of CoordinateToCoreConvertor.
 */
using CSInfrastructure.Converters;
using DataModelDataAccess.Subtypes;
using ModelExchanger.AnalysisDataModel.Subtypes;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class CoordinateToSenConvertor : 
        IModelConverter<Coordinate, SenCoordinate>
    {
        public SenCoordinate Convert(Coordinate source, SenCoordinate destination)
        {
            if (source == null)
                return null;

            // A component of 1500 mm is written as 1.5, and a null source returns null.
            return new SenCoordinate()
            {
                Name = source.Name,
                X = source.X.Meters,
                Y = source.Y.Meters,
                Z = source.Z.Meters,
            };
        }
    }
    
}
