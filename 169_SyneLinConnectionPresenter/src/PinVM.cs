/*
 * Connector view model for a pin. It keeps the pin typed as IPin next to the base connector and
 * places the insertion point half a plate thickness below the grid plane.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection.Interfaces;

namespace SyneLin.ConnectionPresenter
{
    public class PinVM : ConnectorBaseVM, IPinVM
    {
        IPin pin;


        #region Constructor

        public PinVM(IFastenerGrid grid, IPin pin) : base(grid, pin)
        {
            this.pin = pin;
        }

        #endregion


        #region Public properties

        public IPin Pin { get => pin; private set => pin = value; }

        #endregion


        #region Override

        /// <summary>
        /// Local X and Y come from the connector's grid position, and local Z is minus half the
        /// first plate's thickness; the result goes through the grid LCS. Example: thickness 0.02
        /// at (0.05, 0.1) gives local (0.05, 0.1, -0.01).
        /// </summary>
        public override IPoint3D GetInsertionPoint()
        {
            double z = -Grid.ConnectedParts[0].Plate.Thickness * 0.5;
            System.Windows.Point pointInConnGrid = Connector.PositionInGrid;
            return Grid.LCS.TransformToGCS(new Point3D(pointInConnGrid.X, pointInConnGrid.Y, z));
        }        

        #endregion
    }
}
