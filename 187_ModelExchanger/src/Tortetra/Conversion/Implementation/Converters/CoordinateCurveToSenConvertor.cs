/*
 * Turns a core Curve<Coordinate> into a SenCoordinateCurve. It copies the geometrical shape and
 * converts every node through the injected coordinate converter, so unit handling is left to that
 * converter.
 */
using System.Linq;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Converters;
using DataModelDataAccess.Subtypes;
using ModelExchanger.AnalysisDataModel.Subtypes;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class CoordinateCurveToSenConvertor : 
        IModelConverter<Curve<Coordinate>, SenCoordinateCurve>
    {
        private readonly IModelConverter<Coordinate, SenCoordinate> _itemConvertor;

        public CoordinateCurveToSenConvertor(IModelConverter<Coordinate, SenCoordinate> itemConvertor)
        {
            _itemConvertor = Guard.IsNotNull(itemConvertor, nameof(itemConvertor));
        }
        public SenCoordinateCurve Convert(Curve<Coordinate> source, SenCoordinateCurve destination)
        {
            if (source == null)
                return null;
            SenCoordinateCurve result = new SenCoordinateCurve();
            result.GeometricalShape = source.GeometricalShape;
            // Nodes keep their order, and each call passes null as the destination, so every node
            // is converted without an existing SenCoordinate to fill.
            result.Nodes = source.Nodes.Select(item => _itemConvertor.Convert(item, null)).ToList();
            return result;
        }
    }
    
}
