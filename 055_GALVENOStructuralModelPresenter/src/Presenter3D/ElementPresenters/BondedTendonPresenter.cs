/*
 * Adapts one bonded tendon to the data interfaces a polyline draw strategy reads, and builds a
 * single draw entity from the tendon's geometry. PrepareDrawEntity gets a strategy from the
 * factory using TypeStrategy, which depends on the view settings. For each polyline in the
 * tendon's final geometry, it sets the shared Polyline property and passes this object to
 * BuildDrawElement, so the strategy reads the current polyline back through the interface. The
 * entities built from the second and later polylines are merged into the first result. Apart from
 * Color, TypeStrategy, Radius and UniqueID, the interface members return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.GraphlorlaNex;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using GALVENO.BasicTypes;
using GALVENO.Presenter;
using GALVENO.PresentationStrategy;
using GALVENO.PresenterSetup.Presenter3D;
using GALVENO.Presenter.Strategy.SolidStrategy;
using GALVENO.UI.Common;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.TextStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.CurveStrategy;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;

namespace GALVENO.StructuralModelPresenter.Presenter3D.ElementPresenters
{
    internal class BondedTendonPresenter : IPresenter, IPolylineDrawStrategyData, IDrawStrategyData, ILineArrowsDrawStrategyData, IDiagramDrawStrategyData, ILineDrawStrategyData, IInternalNodesDrawStrategyData, ICircleDrawStrategyData
    {
        private IContainerStorage contStorage;
        /// <summary>
        /// Stays null when the single-argument constructor is used; Color and GetPolylineStrategy
        /// check for null and fall back to their defaults.
        /// </summary>
        private StructuralModelPresenterSetup setup;

        /// <summary>
        /// This constructor leaves setup null, so Color and TypeStrategy use their defaults.
        /// </summary>
        internal BondedTendonPresenter(IBondedTendon tendon)
        {
            this.Tendon = tendon;
        }

        /// <summary>
        /// The manager's GetActualPresenter(IBondedTendon) uses this overload, passing the model's
        /// container storage and its presenter setup.
        /// </summary>
        internal BondedTendonPresenter(IBondedTendon tendon, IContainerStorage contStorage, StructuralModelPresenterSetup setup)
        {
            this.Tendon = tendon;
            this.contStorage = contStorage;
            this.setup = setup;
        }        

        #region IPolylineDrawStrategyData Members
        /// <summary>
        /// Uses the first palette item whose setting is PostTensionMainBar. If the setup, its
        /// palette settings or that item is missing, it falls back to opaque blue (A 255, R 0, G 0,
        /// B 255).
        /// </summary>
        public System.Windows.Media.Color Color
        {
            get
            {
                if (setup != null && setup.PaletteSettings != null)
                {
                    var paletteItem = setup.PaletteSettings.PaletteItems.Find(it => it.PaletteSettingItem == Services.Setup.PaletteSettingItem.PostTensionMainBar);
                    if (paletteItem != null)
                        return paletteItem.Color;
                }
                return System.Windows.Media.Color.FromArgb(255, 0, 0, 255); //default
            }
        }

        /// <summary>
        /// Recomputed on every read, so a view setting changed between calls takes effect on the
        /// next PrepareDrawEntity.
        /// </summary>
        public Enum TypeStrategy
        {
            get
            {
                return GetPolylineStrategy();
            }
        }

        public string FontFamilyName
        {
            get
            {
                return "Tahoma";
            }
        }

        public float FontSize
        {
            get
            {
                return 8.25f;
            }
        }

        /// <summary>
        /// Written by PrepareDrawEntity before each BuildDrawElement call, and still holds the last
        /// polyline after the loop ends.
        /// </summary>
        public IPolyLine3D Polyline { get; set; }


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
                return System.Windows.Media.Color.FromArgb(255, 0, 0, 0); //black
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
                // Identifies the tendon currently bound, not this reused presenter instance.
                return this.Tendon.GetHashCode();
            }
        }

        public bool IsSelected
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region ILineArrowsDrawStrategyData Members

        /// <summary>
        /// Returns a zero offset and a zero rotation for every arrow, whatever the index or end.
        /// </summary>
        public Vector3D GetOffset(int index, bool begin)
        {
            return new Vector3D(0,0,0);
        }

        public double GetRotation(int index, bool begin)
        {
            return 0.0;
        }

        public double ScaleY
        {
            get
            {
                return 1.0;
            }
        }

        public double ScaleZ
        {
            get
            {
                return 1.0;
            }
        }

        public double OffsetBegin
        {
            get
            {
                return 0.0;
            }
        }

        public double OffsetEnd
        {
            get
            {
                return 0.0;
            }
        }

        public bool Is3DArrow
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region IDiagramDrawStrategyData Members

        public double PositionBegin
        {
            get
            {
                return 0.0;
            }
        }

        public double PositionEnd
        {
            get
            {
                return 1.0;
            }
        }

        public double ValueAtBegin
        {
            get
            {
                return 0.0;
            }
        }

        public double ValueAtEnd
        {
            get
            {
                return 0.0;
            }
        }



        public ICollection<DiagramData> Diagrams
        {
            get { return null; }
        }

        public IMatrix44 Matrix44(double dx)
        {
            return null;
        }        

        #endregion

        public Vector3D Normal
        {
            get
            {
                return new Vector3D(0, 1, 0);
            }
        }

        public TypeDiagram TypeDiagram
        {
            get
            {
                return TypeDiagram.Solid;
            }
        }

        public LinePattern LinePattern
        {
            get
            {
                return LinePattern.Solid;
            }
        }

        public float LineWeight
        {
            get
            {
                return 0.5f;
            }
        }

        public float LineThickness
        {
            get
            {
                return 0.5f;
            }
        }

        public bool IsHighlightLine
        {
            get { return false; }
        }        

        /// <summary>
        /// Derives the radius from the cross-section area as half the side of a square of that
        /// area. For example, Area 0.0004 gives a square root of 0.02 and a radius of 0.01. It
        /// reads Tendon, so a tendon must be bound.
        /// </summary>
        public double Radius
        {
            get
            {
                return Math.Sqrt(Tendon.Area) / 2;
            }
        }

        public bool DrawNodeLabels
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports no internal nodes, which matches GetNode returning null and GetNodeLabel
        /// returning an empty string.
        /// </summary>
        public int NodesCount
        {
            get
            {
                return 0;
            }
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        #region IPresenter Members
        /// <summary>
        /// The setter casts with as, so assigning an item that is not an IBondedTendon leaves
        /// Tendon null.
        /// </summary>
        public IModelItem DataElement
        {
            get
            {
                return Tendon;
            }
            set
            {
                Tendon = value as IBondedTendon;
            }
        }

        private IBondedTendon Tendon { get; set; }

        /// <summary>
        /// Returns null when the factory gives no strategy, when the geometry, its reference
        /// geometry or its reference curve is missing, or when FinalGeometry is empty. For example,
        /// three final polylines give the entity built from the first, with the second's and
        /// third's entities added to it.
        /// </summary>
        public IDrawEntity PrepareDrawEntity()
        {
            IDrawStrategy drawStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);

            IDrawEntity element = null;            
            if (drawStrategy != null)
            {
                var geometry = Tendon.Geometry;

                //defensive from bent from and radius etc
                if (geometry == null)
                    return null;

                // Both the reference geometry and its curve must exist even though the loop below
                // reads only FinalGeometry.
                if (geometry.ReferenceGeometry == null || geometry.ReferenceGeometry.ReferenceCurve == null)
                    return null;

                foreach (IPolyLine3D line in Tendon.Geometry.FinalGeometry)
                {
                    // Must be set before BuildDrawElement, because the strategy reads Polyline
                    // from this object during that call, and the next iteration overwrites it.
                    this.Polyline = line as IPolyLine3D;
                    IDrawEntity elementInner = drawStrategy.BuildDrawElement(this);

                    // The first built entity becomes the result, and later iterations append their
                    // entities to it.
                    if (element == null)
                    {
                        element = elementInner;
                        continue;
                    }

                    element.AddEntities(elementInner.Entities);
                }
            }            
            return element;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Either principal-axis view gives ConstantThicknessBox. Default, any other value, or a
        /// missing setup or view settings give LineArrows3D.
        /// </summary>
        private Enum GetPolylineStrategy()
        {
            if (setup != null && setup.ViewSettings != null)
            {
                switch (setup.ViewSettings.ViewMember1D)
                {
                    case GALVENO.PresenterSetup.Settings.ViewMember1D.First_Principle_Axis:
                    case GALVENO.PresenterSetup.Settings.ViewMember1D.Second_Principle_Axis:
                        return PolylineStrategyTypes.ConstantThicknessBox;                        
                    case GALVENO.PresenterSetup.Settings.ViewMember1D.Default:
                    default:
                        return PolylineStrategyTypes.LineArrows3D;                        
                }
            }
            return PolylineStrategyTypes.LineArrows3D;            
        }
    }
}
