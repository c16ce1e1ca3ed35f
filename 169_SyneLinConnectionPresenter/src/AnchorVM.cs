using SyneLin.Connections.Model;
using System.Windows;
using GALVENO.Geometry3D;
using SyneLin.ConnectionPresenter.Connection.Interfaces;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// <see cref="IAnchor"/> buildups the print view model.
	/// </summary>
	public class AnchorVM : ConnectorBaseVM
	{
		/// <summary>
		/// The get/set of the anchor with the hole cut with entire(original parent's) geometry
		/// </summary>
		public IAnchor Anchor
		{
			// Set only from the constructor.
			get { return anchor; }
			private set { anchor = value; }
		}
		internal IAnchorGrid AnchorGrid { get; private set; }

        private IAnchor anchor;
        public AnchorVM(IFastenerGrid grid, IAnchor anchor)
            : base(grid, anchor)
        {
            this.anchor = anchor;
			AnchorGrid = grid as IAnchorGrid;
        }

		public override IPoint3D GetInsertionPoint()
		{
			
			//get the back surface of the connected plate
			IPlate backPlate = Grid.ConnectedParts[0].Plate;
			// find the Z-coordinate of the back surface of the connected plate according to the anchorBolt.LengthAboveConcrete
			double Z = (Connector.Length - backPlate.Thickness / 2.0) + InnerLengthOfShank;
			//get the Local coordinate of the anchor grid plate (if concrete exists -> zero in the top of the plate)
			// a put the Z-coordinate
			Point positionInGrid = Connector.PositionInGrid;
			// Grid X,Y plus that Z, mapped to global by the grid LCS.
			Point3D local = new Point3D(positionInGrid.X, positionInGrid.Y, Z);

			return Grid.LCS.TransformToGCS(local);
		}
	}
}
