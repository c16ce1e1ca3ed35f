using System.Windows;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection.Interfaces;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// <see cref="IBolt"/> with additional information: FastenerGrid.
	/// Additional information helps to calculate position of the bolt and <see cref="IBoltHead"/> .
	/// </summary>
	public class BoltVM : ConnectorBaseVM, IConnectorBaseVM, IBoltVM
	{
		private IBolt bolt;

		public BoltVM(IFastenerGrid grid, IBolt bolt)
			: base(grid, bolt)
		{
			Bolt = bolt;
		}

		/// <summary>
		/// Get/set <see cref="Bolt"/>
		/// </summary>
		public IBolt Bolt
		{
			get { return bolt; }
			private set { bolt = value; }
		}

        public override IPoint3D GetInsertionPoint()
        {
			//position of the top surface
			double Z = -Grid.ConnectedParts[0].Plate.Thickness * 0.5;

			//position in the grid
			Point positionInGrid = Connector.PositionInGrid;
			Point3D local = new Point3D(positionInGrid.X, positionInGrid.Y, Z);
			// The grid LCS turns the grid-local point into global coordinates.
			return Grid.LCS.TransformToGCS(local);
		}
	}
	
}
