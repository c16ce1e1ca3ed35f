/*
 * Defines the entry points that run checks for bolts, anchors, preloaded bolts, pins, welds,
 * concrete blocks and base plate shear. Each check takes structure data, load data and the
 * connection setup. Each returns a dictionary keyed by int with one IBaseCheckResData per entry.
 * WeldEstimationConstants returns an IWeldEstimationConstants instance instead of check results.
 */
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.ConnectionBasicTypes
{
    public interface ICheckCalculator
    {
        IDictionary<int, IBaseCheckResData> CheckBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper);
        IDictionary<int, IBaseCheckResData> CheckAnchors(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper);
        IDictionary<int, IBaseCheckResData> CheckPreloadedBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper);
        /// <summary>
        /// CheckPins is the only check here without an IUnitConverterWrapper argument.
        /// </summary>
        IDictionary<int, IBaseCheckResData> CheckPins(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup);
        /// <summary>
        /// CheckWelds is the only check here that takes WeldStructData and WeldLoadData instead of
        /// connector data.
        /// </summary>
        IDictionary<int, IBaseCheckResData> CheckWelds(WeldStructData weldStructData, WeldLoadData weldLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper);
        IDictionary<int, IBaseCheckResData> CheckConcreteBlocks(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper);
        IDictionary<int, IBaseCheckResData> CheckBasePlateShear(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper);
        IWeldEstimationConstants WeldEstimationConstants();
    }
}
