using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using CI.Basic.DataObjectModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;
using GALVENO.GraphlorlaNex.Appearance;
using CI.Presenter.Segment;
using GALVENO.PresentationStrategy;
using System.Windows.Media;
using SyneLin.WsBase.SharedSettings;

namespace SyneLin.ConnectionPresenter
{

    /// <summary>
    /// Base Class for all connectors of category anchors.
    /// A connector supposes regular shape in 3 dimensional space.
    /// </summary>
    public abstract class ConnectorPresenter : IPresenter, GALVENO.Strategy.RegionStrategy.IRegionDrawStrategyData, IBoltAssemblyDrawStrategyData, IFastenerDrawStrategyData, ILCSDrawStrategyData
    {
        #region Public Variables

        /// <summary>
        /// Color to visualize the bolt.
        /// </summary>
        public virtual Color Color
        {
            get
            {
                // The palette color is a struct copy, so lowering its alpha below never changes
                // the shared palette setting.
                Color col = connectionPresentSetup.PaletteSetting.Bolts;
                // Transparent mode caps alpha at 45 but never raises it: a palette alpha of 200
                // becomes 45, while an alpha of 30 stays 30.
                if (connectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.Transparent)
                    col.A = Math.Min(col.A, (byte)45);  // in the transparent mode we must override alpha to ensure a good transparency
                return col;
            }
        }

        /// <summary>
        /// type of Point Strategy.
        /// </summary>
        public virtual Enum TypeStrategy
        {
            get
            {
                // PrepareDrawEntity asks the factory for the point strategy named here; an
                // override that returns a value the factory does not know makes PrepareDrawEntity
                // return null.
                return PointStrategyTypes.FastenerStrategy;
            }
        }

        /// <summary>
        /// Font family name for label.
        /// </summary>
        public string FontFamilyName
        {
            get
            {
                return "Tahoma";
            }
        }

        /// <summary>
        /// Font size for label.
        /// </summary>
        public float FontSize
        {
            get
            {
                return 8.25f;
            }
        }

        /// <summary>
        /// Label of the bolt.
        /// </summary>
        public string Label
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Fill background color for label.
        /// </summary>
        public bool FillLabelBackGround
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///  Color of text for label.
        /// </summary>
        public Color LabelColor
        {
            get
            {
                return Color.FromArgb(255, 0, 0, 0); //Black
            }
        }

        /// <summary>
        /// Background color of label.
        /// </summary>
        public Color LabelBackgroundColor
        {
            get
            {
                return Color.FromArgb(255, 125, 125, 125); //Light Gray
            }
        }

        /// <summary>
        /// UniqueID to identify the presenter.
        /// </summary>
        public int UniqueID
        {
            get
            {
                // The ID is the object hash, so it identifies this presenter instance only, not
                // the connector, and a new presenter for the same connector gets a different ID.
                return GetHashCode();
            }
        }

        /// <summary>
        /// Is select or not.
        /// </summary>
        public bool IsSelected
        {
            get;
            // Set only by InitializePropertiesAccToSetup, which makes it true each time a draw
            // entity is prepared.
            private set;
        }

        /// <summary>
        /// Region 3D object.
        /// </summary>
        public IRegion3D Region
        {
            get
            {
                return region;
            }
        }

        /// <summary>
        /// Offset on X direction.
        /// </summary>
        public double OffsetX
        {
            get { return 0; }
        }

        /// <summary>
        /// Offset on Y direction.
        /// </summary>
        public double OffsetY
        {
            get { return 0; }
        }

        /// <summary>
        /// Offset on Z direction.
        /// </summary>
        public double OffsetZ
        {
            get { return 0; }
        }

        /// <summary>
        /// Scale on X, Y and Z direction.
        /// </summary>
        public double ScaleXYZ
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Flag to enable the labels for nodes. Use "false" because there are no nodes.
        /// </summary>
        public bool DrawNodeLabels
        {
            get { return false; }
        }

        /// <summary>
        /// Number of nodes. Use 0 because there are no nodes.
        /// </summary>
        public int NodesCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Get label for a specified node. Not used, return empty string.
        /// </summary>
        /// <param name="nodeIndex"> Index of the node</param>
        /// <returns>Label of node</returns>
        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        /// <summary>
        /// Get node by index. Not used, return null.
        /// </summary>
        /// <param name="nodeIndex"> Index of the node</param>
        /// <returns>Node</returns>
        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        /// <summary>
        /// Alignement of the anchor.
        /// </summary>
        public Alignment Alignment
        {
            get { return Alignment.DownLeft; }
        }

        /// <summary>
        /// Thickness of the anchor, given by the length of the connector.
        /// </summary>
        public double Thickness
        {
            get
            {
                // The whole connector length is reported as the thickness, so the drawn body runs
                // the full length of the connector.
                return (ConnectorVM.Connector.Length);
            }
        }

        /// <summary>
        /// Normal of the anchor. Not used.
        /// </summary>
        public Vector3D? Normal
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Offset of the plane. Not used.
        /// </summary>
        public double InplaneOffset
        {
            get
            {
                return 0;
            }
        }
        #endregion Public Variables
        #region Private Variables

        /// <summary>
        /// IConnectionPresenterSetup interface link to application.
        /// </summary>
        private IConnectionPresenterSetup connectionPresentSetup;
        /// <summary>
        /// Reset to false on every PrepareDrawEntity; while false, edges keep the thin 1 line
        /// width.
        /// </summary>
        private bool IsHighLighted;
        private IRegion3D region; //3D object
        private Color statlorlaNexColor = Color.FromArgb(255, 0, 0, 0);
        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of Class ConnectorPresenter.
        /// </summary>
        /// <param name="connectionPresentSetup">Object to access the setup parameter of presentation</param>
        /// <param name="connectorVM"> VM element to be presented</param>
        public ConnectorPresenter(IConnectionPresenterSetup connectionPresentSetup, ConnectorBaseVM connectorVM)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            ConnectorVM = connectorVM;
            // The region is read once here; setting DataElement later swaps the view model but
            // keeps this region.
            this.region = connectorVM.GetRegion();
        }
        #endregion Constructor

        /// <summary>
        /// Presented data element.
        /// </summary>
        public IModelItem DataElement
        {
            get
            {
                return ConnectorVM;
            }

            set
            {
                // Any value that is not an AnchorVM becomes null, and after that the properties
                // that read ConnectorVM.Connector fail when read.
                ConnectorVM = value as AnchorVM;
            }
        }

        /// <summary>
        /// Connector view model to be presented.
        /// </summary>
        protected ConnectorBaseVM ConnectorVM { get; set; }
        #region Public method

        /// <summary>
        /// Prepare DrawEntity for ConnectorVM presentation. PointStrategy is used for ConnectorPresenter.
        /// </summary>
        /// <returns>Drawentity with data.</returns>
        public IDrawEntity PrepareDrawEntity()
        {
            // Resets the highlight and selection state before the strategy reads this presenter's
            // properties.
            InitializePropertiesAccToSetup();
            IDrawStrategy pointStrategy = StrategyFactory.GetPointStrategy(TypeStrategy);
            if (pointStrategy != null)
            {
                // The strategy reads this presenter through its draw-data interfaces, so the
                // fastener, region and LCS members are its inputs.
                return pointStrategy.BuildDrawElement(this);
            }
            return null;
        }

        /// <summary>
        /// No associated draw entities are prepared for the connector.
        /// </summary>
        /// <returns>Always null.</returns>
        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            // Callers must accept null here rather than an empty list.
            IList<IDrawEntity> drawEntityList = null;
            return drawEntityList;
        }

        /// <summary>
        /// get local coordinate system placed at the insertion point.
        /// </summary>
        public IList<IMatrix44> LCS
        {
            get
            {
                // Returns at most one matrix, and an empty list when FastenerLCS is null.
                List<IMatrix44> entityList = new List<IMatrix44>();
                var mat = FastenerLCS;
                if (mat != null)
                {
                    // The matrix is copied before its origin moves, so the LCS returned by
                    // FastenerLCS keeps its own origin.
                    Matrix44 lcsMatrix = new(mat);
                    // Moves the axes onto the fastener's insertion point, so the axes are drawn at
                    // the bolt and not at the origin of the contact.
                    lcsMatrix.Origin = InsertionPoint;
                    entityList.Add(lcsMatrix);
                }
                return entityList;
            }
        }

        /// <summary>
        /// Length ot the local coordinate system.
        /// </summary>
        public double AxisLength
        {
            // Axis length used for the LCS axes; all three draw flags below are false, so no axis
            // is drawn unless an override changes them.
            get { return 0.1; }
        }

        /// <summary>
        /// Draw LCS local X Axis flag.
        /// </summary>
        public bool DrawLCSAxisX
        {
            get { return false; }
        }

        /// <summary>
        /// Draw LCS local Y Axis flag.
        /// </summary>
        public bool DrawLCSAxisY
        {
            get { return false; }
        }

        /// <summary>
        /// Draw LCS local Z Axis flag.
        /// </summary>
        public bool DrawLCSAxisZ
        {
            get { return false; }
        }

        /// <summary>
        /// Color for the LCS X-Axis visualization.
        /// </summary>
        public Color LCSAxisXColor
        {
            get { return Colors.Red; }
        }

        /// <summary>
        /// Color for the LCS Y-axis visualization.
        /// </summary>
        public Color LCSAxisYColor
        {
            get { return Colors.Green; }
        }

        /// <summary>
        /// Color for the LCS Z-axis visualization.
        /// </summary>
        public Color LCSAxisZColor
        {
            get { return Colors.Blue; }
        }
        #endregion Public method

        #region Private method

        /// <summary>
        /// Create the edge list for sketch of the section.
        /// </summary>
        /// <param name="outline">Polyline for the section</param>
        /// <param name="drawEntityList">list of DrawEntity</param>
        private void AddEdge(IPolyLine3D outline, IList<IDrawEntity> drawEntityList)
        {
            // Edges get the plain edge strategy whatever TypeStrategy the presenter uses.
            IDrawStrategy edgeStrategy = StrategyFactory.GetSegmentStrategy(SegmentStrategy.EdgeStrategy);
            // foreach for each edge
            foreach (ISegment3D segment in outline.Segments)
            {
                Edge edgeData = new Edge(segment, ConnectorVM);
                edgeData.Color = Color;
                edgeData.LineThickness = 1f;

                // Highlighted edges are drawn twice as thick, at 2 instead of 1.
                if (IsHighLighted)
                    edgeData.LineThickness = 2 * 1;
                edgeData.TypeStrategy = this.TypeStrategy;

                IDrawEntity drawEntity = edgeStrategy.BuildDrawElement(edgeData);
                if (drawEntity != null)
                {
                    {
                        // The edge object, not the connector, becomes the data element, so picking
                        // an edge returns the Edge wrapper.
                        drawEntity.DataElement = edgeData;
                        drawEntityList.Add(drawEntity);
                    }
                }
            }
        }

        /// <summary>
        /// Check if RegionStrategy is in permissible case; for edge otherwise it will be considered as face.
        /// </summary>
        /// <param name="regionStrategy">RegionStrategy to check</param>
        /// <returns> true if else returns false</returns>
        private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
        {
            // Of the region strategies, only these four count as drawing edges; every other one
            // counts as a face.
            if (regionStrategy == RegionStrategyTypes.CompleteStrategy
                    || regionStrategy == RegionStrategyTypes.CompleteOffsetStrategy
                    || regionStrategy == RegionStrategyTypes.OffsetStrategy
                    || regionStrategy == RegionStrategyTypes.SolidStrategy)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Assign all properties from setup for 3D visualization.
        /// </summary>
        private void InitializePropertiesAccToSetup()
        {
            IsHighLighted = false;
            IsSelected = true;
        }

        #endregion Private method

        #region IFastenerDrawStrategyData Members

        /// <summary>
        /// Radius of head for default washer strategy.
        /// </summary>
        public double HeadRadius => 0.5 * ConnectorVM.Connector.Properties.DiagonalHeadDiameter;

        /// <summary>
        /// Thickness of head for default washer strategy.
        /// </summary>
        public double HeadThickness => ConnectorVM.Connector.Properties.HeadThickness;

        /// <summary>
        /// Flag to draw head for default washer strategy.
        /// </summary>
        public virtual bool DrawHead => true;

        /// <summary>
        ///  Size of head washer for FastenerGroupStrategy.
        /// </summary>
        public virtual double HeadWasherThickness => ConnectorVM.Connector.Properties.WasherThickness;

        /// <summary>
        ///  Size of nut washer for FastenerGroupStrategy.
        /// </summary>
        public double EndWasherThickness => ConnectorVM.Connector.Properties.WasherThickness;

        /// <summary>
        /// Radius of head washer.
        /// </summary>
        public virtual double HeadWasherDimension => 0.5 * ConnectorVM.Connector.Properties.WasherDiameter;

        /// <summary>
        /// Radius of nut washer.
        /// </summary>
        public virtual double EndWasherDimension => 0.5 * ConnectorVM.Connector.Properties.WasherDiameter;

        /// <summary>
        /// Shape of head washer.
        /// </summary>
        public virtual WasherShape HeadWasherShape => WasherShape.Round;

        /// <summary>
        /// Shape of nut washer.
        /// </summary>
        public WasherShape EndWasherShape => WasherShape.Round;

        /// <summary>
        /// Flag to draw head washer.
        /// </summary>
        public virtual bool DrawHeadWasher => ConnectorVM.Connector.Properties.WasherAtHeat;

        /// <summary>
        /// Flag to draw nut washer.
        /// </summary>
        public virtual bool DrawEndWasher => ConnectorVM.Connector.Properties.WasherAtNut;

        /// <summary>
        /// Radius of nut for default washer strategy.
        /// </summary>
        public double NutRadius => 0.5 * ConnectorVM.Connector.Properties.NutDiameter;

        /// <summary>
        /// Thickness of nut for default washer strategy.
        /// </summary>
        public double NutThickness => ConnectorVM.Connector.Properties.NutThickness;

        /// <summary>
        /// Flag to draw nut for default washer strategy.
        /// </summary>
        public bool DrawNut => true;

        /// <summary>
        /// Radius of shank for default washer strategy.
        /// </summary>
        public double ShankRadius => 0.5 * ConnectorVM.Connector.Properties.Diameter;

        /// <summary>
        /// inner length of the shank (connected plates thickness + washers)
        /// </summary>
        public virtual double InnerLengthOfShank => ConnectorVM.InnerLengthOfShank;

        /// <summary>
        ///  Center point of fastener owing bolt assembly. Reference for all parts position.
        /// </summary>
        public IPoint3D InsertionPoint => ConnectorVM.GetInsertionPoint();

        /// <summary>
        ///  LCS of Part of Fastener Group owing bolt assembly. Reference for all parts position.
        /// </summary>
        public virtual IMatrix44 FastenerLCS =>
            new Matrix44(((SyneLin.Connections.Model.IContact)ConnectorVM.Grid).LCS);

        /// <summary>
        /// Bolt connected with the fastener.
        /// </summary>
        public object Bolt => ConnectorVM;

        /// <summary>
        /// Part names of bolt assembly.
        /// </summary>
        public virtual IDictionary<BlockReferenceIdent, string> FastenerPartIdents =>
            boltAssemblyPartIdents;

        /// <summary>
        /// Translation for part names of bolt assembly.
        /// </summary>
        private IDictionary<BlockReferenceIdent, string> boltAssemblyPartIdents =
            new Dictionary<BlockReferenceIdent, string>()
            {
                { BlockReferenceIdent.BoltHead, "boltHead" },
                { BlockReferenceIdent.Shank, "shank" },
                { BlockReferenceIdent.SquareWasher, "squareWasher" },
                { BlockReferenceIdent.Washer, "washer" },
                { BlockReferenceIdent.HookRadius, "hookRadius" },
                { BlockReferenceIdent.SimplifiedBolt, "simplifiedBolt" },
                { BlockReferenceIdent.SimplifiedBoltEnd, "simplifiedBoltEnd" },
                { BlockReferenceIdent.SimplifiedHookRadius, "simplifiedHookRadius" } };

        /// <summary>
        /// flag for presentation of simplified content
        /// </summary>
        public bool SimplifiedPresentation => connectionPresentSetup.ClippingBoxMode;

        /// <summary>
        /// flag to color the bolt according to spectrum from its temperature (heatmap)
        /// </summary>
        public bool ColorFromSpectrum => connectionPresentSetup.DrawTemperature;

        #endregion IFastenerDrawStrategyData Members
    }
}
