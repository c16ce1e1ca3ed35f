/*
 * Adapts a hinge view model to the cylinder point strategy. Position offsets, scale, radius,
 * height and the cylinder's local coordinate system are read from the view model on each access,
 * while rotations stay at zero and labels are empty. PrepareDrawEntity first refreshes the
 * selection flag from the setup's selected items, then passes this object to the cylinder strategy
 * as its data source and copies the flag onto the built entity.
 */
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	internal class HingeElementPresenter : IPresenter, ICylinderDrawStrategyData
	{
		private HingeElementVM hingeElementVM;

		private IConnectionPresenterSetup smpSetup;

		public System.Enum TypeStrategy => PointStrategyTypes.Cylinder;

		/// <summary>
		/// The getter exposes the view model's point as a model item; the setter stores a value
		/// that is not an IPoint3D as null, because both directions use the as operator.
		/// </summary>
		public GALVENO.DataModel.IModelItem DataElement
		{
			get
			{
				return this.hingeElementVM.Member1DPoint as GALVENO.DataModel.IModelItem;
			}
			set
			{
				this.hingeElementVM.Member1DPoint = value as IPoint3D;
			}
		}

		public bool IsSelected { get; private set; }

		public bool IsHighLighted { get; private set; }

		public double OffsetX => this.hingeElementVM.OffsetX;

		public double OffsetY => this.hingeElementVM.OffsetY;

		public double OffsetZ => this.hingeElementVM.OffsetZ;

		public double RotationX => 0.0;

		public double RotationY => 0.0;

		public double RotationZ => 0.0;

		public double ScaleXYZ => this.hingeElementVM.ScaleXYZ;

		public Color Color
		{
			get
			{
				// The palette's current colour applies only when a palette is set and the hinge is
				// highlighted; otherwise the view model's hinge colour is used.
				if (this.smpSetup.PaletteSetting != null && this.IsHighLighted)
				{
					return this.smpSetup.PaletteSetting.Current;
				}
				return this.hingeElementVM.HingeColor;
			}
		}

		public Color ColorR => System.Windows.Media.Color.FromRgb(165, 42, 42);

		public string FontFamilyName => string.Empty;

		public float FontSize => 0f;

		public string Label => string.Empty;

		public bool FillLabelBackGround => false;

		public Color LabelColor => System.Windows.Media.Color.FromArgb(byte.MaxValue, 0, 0, 0);

		public Color LabelBackgroundColor => System.Windows.Media.Color.FromArgb(byte.MaxValue, 125, 125, 125);

		public int UniqueID => this.GetHashCode();

		public double Radius => this.hingeElementVM.Radius;

		public double Height => this.hingeElementVM.Height;

		public int Slices => 12;

		public IMatrix44 CylinderLcs => this.hingeElementVM.HingeLcs;

		internal HingeElementPresenter(HingeElementVM hingeElementVM, IConnectionPresenterSetup smpSetup)
		{
			this.hingeElementVM = hingeElementVM;
			this.smpSetup = smpSetup;
		}

		/// <summary>
		/// Returns null, so a hinge adds no associated entities.
		/// </summary>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null;
		}

		/// <summary>
		/// The flag is reset before the lookup, so a hinge that has been removed from the selection
		/// is drawn unselected on the next call.
		/// </summary>
		private void InitializePropertiesAccToSetup()
		{
			this.IsSelected = false;
			if (this.smpSetup.SelectedItems.Contains(this.DataElement))
			{
				this.IsSelected = true;
			}
		}

		public IDrawEntity PrepareDrawEntity()
		{
			this.InitializePropertiesAccToSetup();
			IDrawStrategy pointStrategy = StrategyFactory.GetPointStrategy(this.TypeStrategy);
			// The factory may have no strategy for the type, in which case nothing is drawn and
			// null is returned.
			if (pointStrategy != null)
			{
				IDrawEntity drawEntity = pointStrategy.BuildDrawElement(this);
				drawEntity.EntitySelected = this.IsSelected;
				return drawEntity;
			}
			return null;
		}

		public IPoint3D Point => this.hingeElementVM.Member1DPoint;

		public Vector3D LocalX => new Vector3D(1.0, 0.0, 0.0);

		public Vector3D LocalY => new Vector3D(0.0, 1.0, 0.0);
	}
}
