/*
 * Provides the drawing data for connection check results: plates and welds are coloured by their
 * unity-check value, and structure nodes are drawn as labelled crosses. The plate colour is worked
 * out again on every read and is faded when the palette is transparent. The weld colour is fixed
 * once, in the constructor. The node presenter reads its selection state from the shared setup
 * just before it hands itself to a point strategy.
 */
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using CI.Presenter;
using GALVENO.PresentationStrategy;
using SyneLin.Connections.Model;
using SyneLin.WsBase.SharedSettings;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Reads the unity check again on every Color access, so a change in the result's UC shows on
	/// the next redraw.
	/// </summary>
	internal class SimplePlateCheckPresenter : PlatePresenter
	{
		// object of result of check
		private SimpleResultVM myCheckResult;
		private IConnectionPresenterSetup myConnectionPresentSetup;

		public SimplePlateCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, SimpleResultVM checkResult) : base(connectionPresentSetup, checkResult.Subject as IPlate, true)
		{
			myCheckResult = checkResult;
			myConnectionPresentSetup = connectionPresentSetup;
		}

		public override Color Color
		{
			get
			{
				Color col;
				// Bands: UC of 5 or more is red, 3 up to 5 is orange, above 0 up to 3 is
				// green-yellow, and 0 or below is light gray. For example, UC 4 gives orange.
				if (myCheckResult.UC >= 5)
					col = Brushes.Red.Color;
				else if (myCheckResult.UC >= 3)
					col = Brushes.Orange.Color;
				else if (myCheckResult.UC > 0)
					col = Brushes.GreenYellow.Color;
				else
					col = Brushes.LightGray.Color;

				// Color is a value type, so only this local copy changes. Brush colours are opaque
				// (A 255), so the cap gives them an alpha of 45.
				if (myConnectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.Transparent)
					col.A = System.Math.Min(col.A, (byte)45);

				return col;
			}
		}
	}


	internal class SimpleWeldCheckPresenter : WeldPresenter
	{
		private Color color;

		/// <summary>
		/// The colour is taken once here, so a later change to the result's UC does not recolour
		/// the weld.
		/// </summary>
		public SimpleWeldCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, SimpleResultVM checkResult) : base(connectionPresentSetup, checkResult.Subject as IWeld, false)
		{
			SetColor(checkResult.UC);
		}

		protected override bool SolidWeldsPresentationEnabled => true;

		public override Color Color { get { return color; } }

		private void SetColor(double uc)
		{
			// For example, uc 0.97 gives orange, 0.6 gives green-yellow and 0.59 gives light gray.
			if (uc >= 1)
				color = Brushes.Red.Color;
			else if (uc >= 0.95)
				color = Brushes.Orange.Color;
			else if (uc >= 0.6)
				color = Brushes.GreenYellow.Color;
			else
				color = Brushes.LightGray.Color;
		}

	}

	internal class StructureNodePresenter : IPresenter, ICrossDrawStrategyData, IPointDrawStrategyData, IDrawStrategyData
	{
		private IPoint3D structureNode;
		private readonly IMatrix44 nodeLcs;
		private readonly IConnectionPresenterSetup smpSetup;
		private readonly StructureNodeVM structureNodeVM;

		internal StructureNodePresenter(StructureNodeVM structureNodeVM, IConnectionPresenterSetup smpSetup)
		{
			this.structureNode = structureNodeVM.StructureNode;
			this.nodeLcs = structureNodeVM.NodeLcs;
			this.structureNodeVM = structureNodeVM;
			this.smpSetup = smpSetup;
		}

		public GALVENO.DataModel.IModelItem DataElement
		{
			get { return structureNode as GALVENO.DataModel.IModelItem; }
			// The `as` cast leaves structureNode null when the value is not an IPoint3D.
			set { structureNode = value as IPoint3D; }
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null;
		}

		public IDrawEntity PrepareDrawEntity()
		{
			// Selection must be refreshed first, because the strategy and EntitySelected both read
			// IsSelected.
			InitializePropertiesAccToSetup();

			var _strategy = StrategyFactory.GetPointStrategy(this.TypeStrategy);
			// If the factory has no strategy for TypeStrategy, nothing is drawn and null is
			// returned.
			if (_strategy != null)
			{
				IDrawEntity _drawEntity = _strategy.BuildDrawElement(this);
				_drawEntity.EntitySelected = this.IsSelected;
				return _drawEntity;
			}

			return null;
		}

		#region PointData

		public IPoint3D Point { get { return structureNode; } }

		/// <summary>
		/// With zero offsets and rotations and a scale of 1, the cross sits exactly on the node and
		/// is aligned with the node's local axes.
		/// </summary>
		public Vector3D LocalX { get { return nodeLcs.AxisX; } }

		public Vector3D LocalY { get { return nodeLcs.AxisY; } }

		public double OffsetX { get { return 0.0; } }

		public double OffsetY { get { return 0.0; } }

		public double OffsetZ { get { return 0.0; } }

		public double RotationX { get { return 0.0; } }

		public double RotationY { get { return 0.0; } }

		public double RotationZ { get { return 0.0; } }

		public double ScaleXYZ { get { return 1.0; } }

		public bool IsHighLighted { get; private set; }

		public Color Color
		{
			get
			{
				if (IsSelected)
				{
					// A selected node takes the palette's current colour; otherwise it is black.
					return smpSetup.PaletteSetting.Current;
				}

				return Colors.Black;
			}
		}

		public string FontFamilyName { get { return "Tahoma"; } }

		/// <summary>
		/// For example, a TextSizeScale of 2 gives 16.5.
		/// </summary>
		public float FontSize { get { return 8.25f * smpSetup.TextSizeScale; } }

		public string Label
		{
			get
			{
				// A missing setup, or DrawNodeLabel set to false, means no label.
				if (!(smpSetup?.DrawNodeLabel ?? false))
				{
					return null;
				}

				return structureNodeVM.Name;
			}
		}
		public bool FillLabelBackGround { get { return true; } }

		public Color LabelColor { get { return Colors.Black; } }

		public Color LabelBackgroundColor { get { return Color.FromArgb(255, 250, 240, 230); } }

		public int UniqueID { get { return GetHashCode(); } }

		public double Size { get { return 0.08; } }

		public System.Enum TypeStrategy { get { return PointStrategyTypes.Cross; } }

		public bool IsSelected { get; private set; }

		public float LineThickness { get { return 2.0f; } }

		#endregion PointData

		private void InitializePropertiesAccToSetup()
		{
			// Membership is tested against the view model's raw node, not against the value the
			// DataElement setter may have replaced.
			this.IsSelected = smpSetup.SelectedItems.Contains(structureNodeVM.StructureNode);
		}
	}
}
