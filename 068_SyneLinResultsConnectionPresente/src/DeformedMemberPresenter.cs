/*
 * Supplies drawing data for a deformed member to the scene's draw strategies. PrepareDrawEntity
 * runs the cylinder polyline strategy once per centerline. Before each run it points the Polyline
 * property at the current line, which the strategy then reads from this object. The results are
 * merged into the first entity. PrepareAssociatedDrawEntities adds section outlines and
 * translucent solid meshes, while the remaining members return fixed values: black, unlabelled,
 * unscaled and without offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using GALVENO.EyeshotAdapter;
using CI.Presenter;
using System.Windows.Media;
using GALVENO.GraphlorlaNex.GraphicEntities;
using SyneLin.ConnectionPresenter;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.ConnectionPresenter.Structure;



namespace SyneLin.ResultsConnectionPresenter
{
    /// <summary>
    /// Prepare Draw Entities
    /// </summary>
    public class DeformedMemberPresenter : IPresenter, ILineDrawStrategyData, IPolylineDrawStrategyData, IInternalNodesDrawStrategyData
    {
        DeformedMemberVM myModel;
        private IConnectionPresenterSetup mySetup;

        public DeformedMemberPresenter(DeformedMemberVM model, IConnectionPresenterSetup smpSetup)
        {
            myModel = model;
            mySetup = smpSetup;
            DataElement = model.DataElement;
        }
        /// <summary>
        /// Data Element from he scene
        /// </summary>
        public GALVENO.DataModel.IModelItem DataElement { get; set; }

        /// <summary>
        /// PrepareDrawEntity sets this before each strategy call, so after that method returns it
        /// holds the last centerline drawn.
        /// </summary>
        public IPolyLine3D Polyline { get; set; }
		
        public double ScaleY => 1;
        public double ScaleZ => 1;

        public double OffsetBegin => 0;
        public double OffsetEnd => 0;

        public Color Color => Colors.Black;
        public Enum TypeStrategy => PolylineStrategyTypes.Cylinder;

        public string FontFamilyName => "Tahoma";
        public float FontSize => 8.25f;
        public string Label => string.Empty;
        public bool FillLabelBackGround => false;
        public Color LabelColor => Color.FromArgb(255, 0, 0, 0);
        public Color LabelBackgroundColor => Colors.Black;
        /// <summary>
        /// This ID follows this presenter's own hash code, not the model's.
        /// </summary>
        public int UniqueID => GetHashCode();
        public bool IsSelected => false;
        public LinePattern LinePattern => LinePattern.Solid;
        public float LineThickness => 1;
        public bool IsHighlightLine => false;

        public bool DrawNodeLabels => false;

		public int NodesCount => 0;
		public GALVENO.Geometry3D.IPoint3D GetNode(int nodeIndex)
		{
			throw new NotImplementedException();
		}

		public string GetNodeLabel(int nodeIndex)
		{
			throw new NotImplementedException();
		}

		public Vector3D GetOffset(int index, bool begin)
        {
            return new Vector3D(0, 0, 0);
        }

        public double GetRotation(int index, bool begin)
        {
            return 0;
        }

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
            var res = new List<IDrawEntity>();
            foreach (var sectionItem in myModel.Sections)
            {
                foreach (var item in sectionItem.Css.Components.Items)
                {
                    // Each component of each section's cross-section gets its own section view,
                    // placed by that section's coordinate system. Components whose presenter
                    // returns no entity are skipped.
                    var sectionMember = new MemberSectionVM(item.Geometry, sectionItem.LCS, 0, false);
                    var drawEntd = new MemberSectionPresenter(sectionMember, mySetup).PrepareDrawEntity();
                    if (drawEntd != null)
                    {
                        drawEntd.DataElement = sectionMember;
                        res.Add(drawEntd);
                    }
                }
            }
            // All surfaces share one draw entity tied to the model's element, so they are handled
            // as one object. Each mesh points back to that entity through EntityData.
            if(myModel.SolidGeometry.Any())
            {
                IDrawEntity entity = new DrawEntity();
                entity.DataElement = myModel.DataElement;
                foreach (var item in myModel.SolidGeometry)
                {
                    IMesh mesh = GraphlorlaNexFactory.CreateMesh();
                    mesh.LoadSurfaceMesh(item);
                    // Alpha 125 out of 255 makes the gray solid semi-transparent.
                    mesh.Color = System.Windows.Media.Color.FromArgb(125, 125, 125, 125);
                    mesh.EntityColor = System.Windows.Media.Color.FromArgb(125, 125, 125, 125);
                    mesh.EntityData = entity;
                    entity.Entities.Add(mesh);
                }
                res.Add(entity);
            }
            return res;

		}

		public IDrawEntity PrepareDrawEntity()
        {
            IDrawStrategy drawStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);

            // Without a strategy for the cylinder type nothing is drawn; an empty CenterLine also
            // yields null.
            if (drawStrategy == null)
                return null;
            IDrawEntity resEnt = null;
            foreach (var polyline3D in myModel.CenterLine)
            {
                Polyline = polyline3D;
                var curEnt = drawStrategy.BuildDrawElement(this);
                // The first centerline's entity becomes the result, and later centerlines pass
                // their entities into it, so one entity holds all segments.
                if (resEnt == null)
                    resEnt = curEnt;
                else
                    resEnt.AddEntities(curEnt.Entities);
            }
            return resEnt;
        }
    }
}
