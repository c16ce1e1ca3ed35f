/*
 * Builds the drawing of the contact area between plates that a connector grid joins, and draws it
 * only while a contact plane of the same grid operation is selected. PrepareDrawEntity walks each
 * adjacent pair of connected parts, projects both plates into the first plate's local system and
 * intersects the two outlines. For each intersection it sets the Region property and then asks the
 * region strategy to build entities, passing this presenter as the data source. Region is shared
 * state that each intersection overwrites, so SetRegion must run right before BuildDrawElement.
 * All resulting entities are merged into one returned draw entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.DataModel;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    /// Feeds fixed styling and a computed region to the region draw strategy, which reads its
    /// properties back through IRegionDrawStrategyData.
    /// </summary>
    internal class ContactPlanePresenter :
        IPresenter,
        GALVENO.Strategy.RegionStrategy.IRegionDrawStrategyData
    {
        private IConnectionPresenterSetup connectionPresentSetup;

        /// <summary>
        /// ConnectorGrid is copied from the contact plane once, here; assigning DataElement later
        /// does not update it.
        /// </summary>
        internal ContactPlanePresenter(IConnectionPresenterSetup connectionPresentSetup, ContactPlaneVM contactPlane)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            this.ConnectorGrid = contactPlane.ConnectorGrid;
            this.ContactPlane = contactPlane;
        }



        #region Properties

        public IModelItem DataElement
        {
            get { return this.ContactPlane; }
            // A value that is not a ContactPlaneVM becomes null.
            set { this.ContactPlane = value as ContactPlaneVM; }
        }

        /// <inheritdoc/>
        public Color Color => System.Windows.Media.Color.FromArgb(45, 255, 0, 0);

        /// <inheritdoc/>
        public Enum TypeStrategy => this.RegionStrategy();

        /// <inheritdoc/>
        public string FontFamilyName => "Tahoma";

        /// <inheritdoc/>
        public float FontSize => 8.25f;

        /// <inheritdoc/>
        public string Label => String.Empty;

        /// <inheritdoc/>
        public bool FillLabelBackGround => true;

        /// <inheritdoc/>
        public Color LabelColor => System.Windows.Media.Color.FromArgb(255, 0, 0, 0);

        /// <inheritdoc/>
        public Color LabelBackgroundColor => System.Windows.Media.Color.FromArgb(255, 125, 125, 125);

        #endregion Properties

        #region Methods

        /// <summary>
        /// Backs TypeStrategy, so StrategyFactory always receives the same region strategy type.
        /// </summary>
        private Enum RegionStrategy()
        {
            return RegionStrategyTypes.RegionStrategy;
        }

        #endregion Methods

        #region IRegionDrawStrategyData Members

        public int UniqueID
        {
            // Comes from this presenter object's hash, not from the contact plane, so two
            // presenters for the same plane can report different IDs.
            get { return GetHashCode(); }
        }

        /// <summary>
        /// Only InitializePropertiesAccToSetup sets this, and only to true; nothing here resets it.
        /// </summary>
        public bool IsSelected
        {
            get;
            private set;
        }

        /// <summary>
        /// SetRegion replaces this for every intersection region, and the strategy reads whichever
        /// value is current.
        /// </summary>
        public IRegion3D Region
        {
            get;
            set;
        }
        /// <summary>
        /// Zero offsets and unit scale leave the region where SetRegion put it in global
        /// coordinates.
        /// </summary>
        public double OffsetX
        {
            get { return 0.0; }
        }

        public double OffsetY
        {
            get { return 0.0; }
        }

        public double OffsetZ
        {
            get { return 0.0; }
        }

        public double ScaleXYZ
        {
            get { return 1.0; }
        }

        public bool DrawNodeLabels
        {
            get { return false; }
        }

        public int NodesCount
        {
            // With no nodes and DrawNodeLabels false, GetNode and GetNodeLabel just return null
            // and an empty string.
            get { return 0; }
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return String.Empty; ;
        }

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }
        public Alignment Alignment
        {
            get { return Alignment.Middle; }
        }

        public double Thickness
        {
            // The region is drawn with a very thin depth of 1E-4.
            get { return 1E-4; }
        }

        public Vector3D? Normal
        {
            get { return null; }
        }

        public double InplaneOffset
        {
            get { return 0.0; }
        }

        public IList<IMatrix44> LCS
        {
            // Returns a new empty list on every read.
            get { return new List<IMatrix44>(); }
        }

        public double AxisLength
        {
            get { return 0.1; }
        }

        public bool DrawLCSAxisX
        {
            // True only when this contact plane is among the selected items and the setup's
            // DrawLCS flag is on; the Y and Z flags use the same test.
            get { return connectionPresentSetup.SelectedItems.Contains(this.DataElement) && connectionPresentSetup.DrawLCS; }
        }

        public bool DrawLCSAxisY
        {
            get { return connectionPresentSetup.SelectedItems.Contains(this.DataElement) && connectionPresentSetup.DrawLCS; }
        }

        public bool DrawLCSAxisZ
        {
            get { return connectionPresentSetup.SelectedItems.Contains(this.DataElement) && connectionPresentSetup.DrawLCS; }
        }

        public Color LCSAxisXColor
        {
            get { return System.Windows.Media.Colors.Red; }
        }

        public Color LCSAxisYColor
        {
            get { return System.Windows.Media.Colors.Green; }
        }

        public Color LCSAxisZColor
        {
            get { return System.Windows.Media.Colors.Blue; }
        }
        #endregion IRegionDrawStrategyData Members

        #region ICustomLabelsStrategyData Members

        public bool DrawCustomLabels { get; set; }

        /// <summary>
        /// Null while DrawCustomLabels is off, otherwise a new empty list.
        /// </summary>
        public IList<ElementLabel> CustomLabels
        {
            get
            {
                if (!this.DrawCustomLabels)
                {
                    return null;
                }

                return new List<ElementLabel>();
            }
        }
        #endregion ICustomLabelsStrategyData Members

        #region Private Properties
        private IFastenerGrid ConnectorGrid { get; set; }
        private ContactPlaneVM ContactPlane { get; set; }
        #endregion Private Properties

        #region Private Methods
        public IDrawEntity PrepareDrawEntity()
        {
            IDrawEntity myDrawEntity = new DrawEntity();

            // Any selected contact plane whose grid has the same OperationId enables drawing, so
            // selecting one plane of an operation draws every presenter on that grid.
            if (this.connectionPresentSetup.SelectedItems.Any(x => x is ContactPlaneVM && (x as ContactPlaneVM).ConnectorGrid.OperationId == this.ConnectorGrid.OperationId))
            {
                // Needs at least two parts; three parts give the pairs (0,1) and (1,2).
                if (this.ConnectorGrid.ConnectedParts.Count > 1)
                {
                    for (int i = 1; i < this.ConnectorGrid.ConnectedParts.Count; i++)
                    {
                        IConnectorGridPart gpart1 = this.ConnectorGrid.ConnectedParts[i - 1];
                        IConnectorGridPart gpart2 = this.ConnectorGrid.ConnectedParts[i];

                        IRegion2D r1 = GeometryTools.ConvertTo2D(gpart1.Plate.Geometry, gpart1.Plate.LCS);
                        // The second plate is also projected with the first plate's LCS so both 2D
                        // outlines lie in one coordinate system and can be intersected.
                        IRegion2D r2 = GeometryTools.ConvertTo2D(gpart2.Plate.Geometry, gpart1.Plate.LCS);

                        ClipperController clipper = new ClipperController(r1, r2, 5, 1E8, false);
                        // The intersection can come out as several separate regions; each is
                        // drawn.
                        foreach (IRegion2D region2d in clipper.Intersection().ToArray())
                        {
                            // Must come before BuildDrawElement, because the strategy reads Region
                            // from this presenter.
                            this.SetRegion(gpart1.Plate, gpart2.Plate, region2d);

                            this.InitializePropertiesAccToSetup();
                            IDrawStrategy strategy = StrategyFactory.GetRegionStrategy(this.TypeStrategy);
                            if (strategy != null)
                            {
                                IDrawEntity drawEnt = strategy.BuildDrawElement(this);
                                if (drawEnt != null)
                                {
                                    // Entities from every pair and region are copied into the
                                    // single aggregate entity.
                                    foreach (IEntity entity in drawEnt.Entities)
                                    {
                                        myDrawEntity.Entities.Add(entity);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Stays empty when no matching contact plane is selected or the grid has fewer than
            // two parts.
            return myDrawEntity;
        }

        /// <summary>
        /// Returns null without a grid, otherwise an empty list.
        /// </summary>
        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            if (this.ConnectorGrid == null)
            {
                return null;
            }

            List<IDrawEntity> drawEntityList = new List<IDrawEntity>();

            return drawEntityList;
        }

        private void AddEdge(IPolyLine3D outline, IList<IDrawEntity> drawEntityList)
        {
        }

        private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
        {
            return false;
        }

        private void InitializePropertiesAccToSetup()
        {
            this.IsSelected = true;
        }

        /// <summary>
        /// Turns a 2D intersection region into a 3D region lying on the face of plt1 that points
        /// toward plt2.
        /// </summary>
        private void SetRegion(IPlate plt1, IPlate plt2, IRegion2D region)
        {
            // make LCS for contact with orientation of plt1.LCS and with position so that LCS.z lies in contact plane
            Matrix44 contactLcs = new Matrix44(plt1.LCS);
            // Origin of plt2 expressed in plt1's local coordinates; the sign of its Z tells which
            // side of plt1 the second plate lies on.
            var vecToPlate2InPlate1 = plt1.LCS.TransformToLCS(plt2.LCS.Origin);
            // Half the plate thickness toward plt2: thickness 0.02 with plt2 above (Z > 0) gives z
            // = +0.01. If Z is exactly 0, Math.Sign returns 0 and the origin stays on plt1's
            // mid-plane.
            Point3D zChange = new Point3D(0, 0, Math.Sign(vecToPlate2InPlate1.Z) * plt1.Thickness * 0.5);
            IPoint3D origin = plt1.LCS.TransformToGCS(zChange);

            contactLcs.Origin = origin;
            

            // The 2D outline is lifted to z = 0, so it is still in the contact LCS's local
            // coordinates until it is transformed below.
            IPolyLine3D globalOutline = GeomConversionTool.ConvertPolyline2DTo3D(region.Outline, Projection2D.XY);
            Region3D region3d = new Region3D();
            region3d.Outline = globalOutline;
            foreach (IPolyLine2D opening in region.Openings)
            {
                IPolyLine3D globalOpening = GeomConversionTool.ConvertPolyline2DTo3D(opening, Projection2D.XY);
                region3d.AddOpening(globalOpening);
            }

            // Moves the outline in place from the contact LCS to global coordinates.
            GeomOperation.TransformToGCS(contactLcs, region3d.Outline);

            // Openings need the same transform, otherwise they would stay in local coordinates
            // while the outline moves.
            for (int iOpening = 0; iOpening < region3d.OpeningsCount; iOpening++)
            {
                IPolyLine3D opening2D = region3d.GetOpeningAt(iOpening);
                GeomOperation.TransformToGCS(contactLcs, opening2D);
            }

            this.Region = region3d;
        }

        #endregion Private Methods
    }
}
