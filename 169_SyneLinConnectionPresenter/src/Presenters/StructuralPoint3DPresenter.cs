/*
 * Draws a structural point as a sphere through the point strategy from StrategyFactory.
 * PrepareDrawEntity refreshes IsSelected from the setup's selected items, builds the sphere, and
 * copies the selection state onto the result. Radius and Color depend on IsHighLighted. The
 * orientation, offsets, rotations and scale are fixed, and the label is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.StructModel.Structure;
using GALVENO.PresentationStrategy;
using CI.CODE.Steel.Members;
using System.Windows.Media;
using SyneLin.Connections.Presenters;
namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    ///  Draws structural point
    /// </summary>
    class StructuralPoint3DPresenter: IPresenter, ISphereDrawStrategyData
    {
        private IPoint3D node;
        private IConnectionPresenterSetup smpSetup;

        internal StructuralPoint3DPresenter(IPoint3D node, IConnectionPresenterSetup smpSetup)
        {
            this.node = node;
            this.smpSetup = smpSetup;
        }
        #region ISphereDrawStrategyData Members

        /// <summary>
        /// A highlighted point has radius 0.4; any other point has radius 0.1.
        /// </summary>
        public double Radius
        {
            get
            {
                if (IsHighLighted)
                {
                    return 0.4;
                }

                return 0.1;
            }
        }

        public IPoint3D Point
        {
            get
            {
                return node;
            }
        }

        public Vector3D LocalX
        {
            get
            {
                return new Vector3D(1, 0, 0);
            }
        }

        public Vector3D LocalY
        {
            get
            {
                return new Vector3D(0, 1, 0);
            }
        }

        public double OffsetX => 0;

        public double OffsetY => 0;

        public double OffsetZ => 0;

        public double RotationX => 0;

        public double RotationY => 0;

        public double RotationZ => 0;

        public double ScaleXYZ => 1;

        public System.Windows.Media.Color Color
        {
            get
            {
                // With no palette, the fixed colour RGB 165, 42, 42 is used even when the point is
                // highlighted.
                if (smpSetup.PaletteSetting != null && IsHighLighted)
                {
                    return smpSetup.PaletteSetting.Current;
                }
                else
                {
                    return System.Windows.Media.Color.FromRgb(165, 42, 42);
                }
            }
        }

        public System.Windows.Media.Color ColorR => System.Windows.Media.Color.FromRgb(165, 42, 42);

        public Enum TypeStrategy
        {
            get
            {
                return GALVENO.GraphlorlaNex.Strategy.PointStrategy.PointStrategyTypes.Sphere;
            }
        }

        /// <summary>
        /// An empty font name and size 0 go together with the empty label.
        /// </summary>
        public string FontFamilyName
        {
            get
            {
                return string.Empty;
            }
        }

        public float FontSize
        {
            get
            {
                return 0;
            }
        }

        public string Label
        {
            get
            {
                return string.Empty;
            }
        }

        public bool FillLabelBackGround
        {
            get
            {
                return false;
            }
        }

        public System.Windows.Media.Color LabelColor
        {
            get
            {
                return System.Windows.Media.Color.FromArgb(255, 0, 0, 0);
            }
        }

        public System.Windows.Media.Color LabelBackgroundColor
        {
            get
            {
                return System.Windows.Media.Color.FromArgb(255, 125, 125, 125);
            }
        }

        public int UniqueID
        {
            get
            {
                return GetHashCode();
            }
        }

        public bool IsSelected { get; private set; }

        public bool IsHighLighted { get; private set; }

        #endregion

        #region IPresenter Members

        /// <summary>
        /// DataElement and node are one field, so assigning a value that is not an IPoint3D sets
        /// node to null.
        /// </summary>
        public IModelItem DataElement
        {
            get
            {
                return node as IModelItem;
            }
            set
            {
                node = value as IPoint3D;
            }
        }
        #endregion
        /// <summary>
        /// IsSelected is reset first so that a point removed from the selection since the last draw
        /// is no longer drawn as selected. The lookup uses DataElement, which is the node cast to
        /// IModelItem.
        /// </summary>
        private void InitializePropertiesAccToSetup()
        {
            this.IsSelected = false;
            if (smpSetup.SelectedItems.Contains(DataElement))
            {
                this.IsSelected = true;
            }
        }

        public IDrawEntity PrepareDrawEntity()
        {
            InitializePropertiesAccToSetup();
            IDrawStrategy drawStrategy = StrategyFactory.GetPointStrategy(TypeStrategy);
            if (drawStrategy != null)
            {
                var res = drawStrategy.BuildDrawElement(this);
                // The selection state is copied onto the built entity, because the strategy builds
                // it from this object's data.
                res.EntitySelected = this.IsSelected;
                return res;
            }

            // Returns null when the factory has no sphere strategy.
            return null;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }
    }
}
