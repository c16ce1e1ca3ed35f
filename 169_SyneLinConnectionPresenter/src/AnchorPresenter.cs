/*
 * Turns an anchor view model into drawing values for anchor assemblies and fasteners, overriding
 * base connector presenter values from the anchor grid's type, size and base plate contact. Round
 * and Flat anchor types get a head washer sized from the grid's type size, Hook turns on a hook of
 * the grid's hook length, and a jam-nut base plate contact adds a jam nut placed from the
 * connector length. The head itself is not drawn, and the fastener coordinate system is the grid
 * LCS with its axes reversed.
 */
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using SyneLin.Connections.Data;

namespace SyneLin.ConnectionPresenter
{
	public class AnchorPresenter : ConnectorPresenter, IAnchorAssemblyDrawStrategyData, IFastenerDrawStrategyData
	{
		private AnchorVM anchorVM;

		public AnchorPresenter(IConnectionPresenterSetup connectionPresentSetup, AnchorVM anchor)
			:base(connectionPresentSetup, anchor)
		{
			this.anchorVM = anchor;
		}

		public override bool DrawHeadWasher
		{
			get 
			{
				return (anchorVM.AnchorGrid.AnchorTypeData == AnchorType.Round || anchorVM.AnchorGrid.AnchorTypeData == AnchorType.Flat); 
			}
		}

		public override bool DrawHead
		{
			get { return false; }
		}

		public override WasherShape HeadWasherShape
		{
			get 
			{
				if (anchorVM.AnchorGrid.AnchorTypeData == AnchorType.Flat)
				{
					return WasherShape.Squred;
				}

				return WasherShape.Rounded; 
			}
		}

		public override double HeadWasherThickness
		{
			get
			{
				// Thickness is half the excess of the type size over the anchor diameter, e.g.
				// size 0.05 and diameter 0.03 give 0.01; a size below the diameter yields a
				// negative value.
				double diff = anchorVM.AnchorGrid.AnchorTypeDataSize - anchorVM.Anchor.Properties.Diameter;

				return diff / 2;
			}
		}

		public override double HeadWasherDimension
		{
			get
			{
				switch (anchorVM.AnchorGrid.AnchorTypeData)
				{
					// Round gives half the type size and Flat the full size; any other type falls
					// back to half the connector's washer diameter.
					case AnchorType.Round: return 0.5 * anchorVM.AnchorGrid.AnchorTypeDataSize;
					case AnchorType.Flat: return anchorVM.AnchorGrid.AnchorTypeDataSize;
					default: return 0.5 * ConnectorVM.Connector.Properties.WasherDiameter;
				}
			}
		}

		public bool DrawJamNut
		{
			get
			{
				return anchorVM.AnchorGrid.BasePlate != null &&
					anchorVM.AnchorGrid.BasePlateContact != null &&
					anchorVM.AnchorGrid.BasePlateContact.Type == BasePlateContactType.JamNut;
			}
		}

		public double JamNutPosition
		{
			get
			{
				if (anchorVM.AnchorGrid.BasePlateContact != null)
				{
					// The nut sits at connector length plus contact thickness minus nut thickness,
					// e.g. 0.4 + 0.02 - 0.015 = 0.405; without a contact the position is 0.
					return ConnectorVM.Connector.Length + anchorVM.AnchorGrid.BasePlateContact.Thickness - NutThickness;
				}

				return 0;
			}
		}

		public bool DrawHook
		{
			get
			{
				return anchorVM.AnchorGrid.AnchorTypeData == AnchorType.Hook;
			}
		}

		public double AnchorHookLength
		{
			get 
			{
				return anchorVM.AnchorGrid.AnchorHookLength;
			}
		}

		public override IMatrix44 FastenerLCS
		{
			get 
			{
				Matrix44 lcs = ConnectorVM.Grid.LCS as Matrix44;

				// Multiplying each grid LCS axis by -1 keeps the origin but reverses the direction
				// of all three axes.
				return new Matrix44(lcs.Origin, lcs.AxisX * -1, lcs.AxisY * -1, lcs.AxisZ * -1);
			}
		}

		public override double InnerLengthOfShank
		{
			get
			{
				// Extends the shank length from the view model by the full connector length.
				return ConnectorVM.Connector.Length + ConnectorVM.InnerLengthOfShank;
			}
		}
	}
}
