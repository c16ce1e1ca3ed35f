/*
 * Presents a pin connector with the PinBolt point strategy and takes everything else from the base
 * connector presenter. Its extra members read cap, overlap and property values from
 * ConnectorVM.Connector.Properties on every access, so they follow the current connector rather
 * than a snapshot.
 */
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using System;
using SyneLin.Connections.Model;
using GALVENO.Geometry3D;


namespace SyneLin.ConnectionPresenter
{
    public class PinPresenter : ConnectorPresenter, IPinDrawStrategyData, IFastenerDrawStrategyData
    {
        public PinPresenter(IConnectionPresenterSetup connectionPresentSetup, PinVM boltVM)
            : base(connectionPresentSetup, boltVM)
        {
        }

        /// <summary>
        /// Type of Strategy associated with this presenter.
        /// </summary>
        public override System.Enum TypeStrategy
        {
            get
            {
                return GALVENO.GraphlorlaNex.Strategy.PointStrategy.PointStrategyTypes.PinBolt;
            }
        }

        public bool DrawPinCap => ConnectorVM.Connector.Properties.HasPinCap;

        /// <summary>
        /// Exposes the connector view model itself as the pin object.
        /// </summary>
        public object Pin => ConnectorVM;

        public double PinCapDiameter =>  ConnectorVM.Connector.Properties.PinCapDiameter;

        public double PinCapThickness => ConnectorVM.Connector.Properties.PinCapThickness;

        public double PinOverlap =>  ConnectorVM.Connector.Properties.PinOverlap;

        public IConnectorProperties ConnectorProperties => ConnectorVM.Connector.Properties;
    }
}
