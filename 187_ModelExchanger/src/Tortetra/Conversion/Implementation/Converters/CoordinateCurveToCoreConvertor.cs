/*
 * Turns a SenCoordinateCurve into a core Curve<Coordinate>. It keeps the geometrical shape and
 * rebuilds each node as a Coordinate with the same name, reading X, Y and Z as meters.
 */
using System.Linq;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Converters;
using DataModelDataAccess.Subtypes;
using ModelExchanger.AnalysisDataModel.Subtypes;
using UnitsNet;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class CoordinateCurveToCoreConvertor : 
        IModelConverter<SenCoordinateCurve, Curve<Coordinate>>
    {
        private readonly IModelConverter<SenCoordinate, Coordinate> _itemConvertor;

        public CoordinateCurveToCoreConvertor(IModelConverter<SenCoordinate, Coordinate> itemConvertor)
        {
            _itemConvertor = Guard.IsNotNull(itemConvertor, nameof(itemConvertor));
        }
        public Curve<Coordinate> Convert(SenCoordinateCurve source, Curve<Coordinate> destination)
        {
            if (source == null)
                return null;
            // Each node is converted inline with the same meters mapping that
            // CoordinateToCoreConvertor uses. Node order is kept, so nodes A, B stay A, B, and the
            // destination argument plays no part in the new curve.
            var nodes = source.Nodes.Select(item => new Coordinate(item.Name, Length.FromMeters(item.X), Length.FromMeters(item.Y), Length.FromMeters(item.Z))).ToList();
            Curve<Coordinate> result = new Curve<Coordinate>(source.GeometricalShape, nodes);
            return result;
        }
    }
    
}
