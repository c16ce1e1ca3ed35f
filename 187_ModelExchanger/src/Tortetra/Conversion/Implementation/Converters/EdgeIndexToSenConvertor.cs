/*
 * Writes the edge index of a core object onto a Sen object, filling the destination in place. The
 * value passes through an EdgeIndexConverter built with an add-one mapping and -1.
 */
using CSInfrastructure.Converters;
using DataModelDataAccess.Interfaces;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.StructuralElements;

namespace Tortetra.Conversion.Implementation.Converters
{
    public class EdgeIndexToSenConvertor : 
        IModelConverter<IHasEdgeIndex, IHasSenEdgeIndex>
    {
        private readonly EdgeIndexConverter _converter = new EdgeIndexConverter(x=>x+1, -1);
        public IHasSenEdgeIndex Convert(IHasEdgeIndex source, IHasSenEdgeIndex destination)
        {
            if (source == null || destination == null)
                return null;

            // When the converter returns null, its InvalidValue is stored instead, so Edge is
            // always assigned once both arguments are present.
            destination.Edge = _converter.Convert(source.Edge) ?? _converter.InvalidValue;
            return destination;
        }
    }   
}
