/*
 * Presents a reinforcement bar, or a group of bars, to the drawing layer as polyline data, and
 * takes its color, labels and assembly block names from the shared presenter setup.
 * PrepareDrawEntity first refreshes IsSelected from the setup's selected items. It then asks
 * StrategyFactory for the polyline strategy named by TypeStrategy and passes this object to it as
 * the strategy data. diameterList and polylineList are built in the same order, so the diameter at
 * each index belongs to the geometry at that index. Derived presenters only decide IsStirrup.
 */
using System;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Windows.Media;
using CI.Presenter.Segment;
using GALVENO.DataModel;
using GALVENO.PresentationStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;

namespace SyneLin.ConnectionPresenter
{
	public abstract partial class RebarBasePresenter : IPresenter, IReinforcement3DAssemblyStrategyData
	{
		private IConnectionPresenterSetup connectionPresentSetup;
		private bool IsHighLighted = false;
        public abstract bool IsStirrup();

        /// <summary>
        /// Each presenter gets its own map from assembly block identifiers to block names.
        /// ReinforcementAssemblyIdents hands out this same instance, so changes made through it
        /// affect this presenter.
        /// </summary>
        private IDictionary<BlockReferenceIdent, string> reinforcementAssemblyIdents = new Dictionary<BlockReferenceIdent, string>{ 
			{ BlockReferenceIdent.RebarStandard, "bar" },
			{ BlockReferenceIdent.RebarStirrup, "barStirrup" },
			{ BlockReferenceIdent.RebarCurrent, "barCurrent" }
		};

        protected RebarBasePresenter(IConnectionPresenterSetup connectionPresentSetup, IRebar rebar)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			Rebar = rebar;
		}


		#region Implementing Interface
		public IModelItem DataElement 
		{ 
			get { return Rebar as IModelItem; }
			// A value that is not an IRebarBase becomes null through the as cast, which leaves
			// Rebar null for every later getter.
			set { Rebar = value as IRebarBase; }
		}

		/// <summary>
		/// The checks run in order. A bar not valid for analysis is red even when selected, a
		/// selected valid bar gets the fixed highlight color, and any other bar takes the palette's
		/// reinforcement color. Derived classes may override this.
		/// </summary>
		public virtual Color Color
		{
			get
			{
				if (!Rebar.IsValidForAnalysis)
					return Brushes.Red.Color;
				if (connectionPresentSetup.SelectedItems.Contains(DataElement))
					return Color.FromRgb(255, 210, 0);

				return connectionPresentSetup.PaletteSetting.Reinforcement;
			}
		}

		public virtual Enum TypeStrategy { get { return PolylineStrategyTypes.ReinforcementStrategyStandard; } }
		#endregion

		#region IStrategyData
		public string FontFamilyName { get { return "Tahoma"; } }

		public float FontSize { get { return 8.25f; } }

		public string Label { get { return Rebar.Name; } }

		public bool FillLabelBackGround { get { return true; } }

		public Color LabelColor { get { return Color.FromArgb(255, 0, 0, 0); } }

		public Color LabelBackgroundColor { get { return Color.FromArgb(150, 125, 125, 125); } }

		private Enum RegionStrategy()
		{
			if (connectionPresentSetup.DrawSolids)
				return RegionStrategyTypes.RegionSolidStrategy;
			else
				return PolylineStrategyTypes.Standard;
		}

		public int UniqueID
		{
			get { return GetHashCode(); }
		}

		public bool IsSelected { get; private set; }

		#endregion

		public IList<IMatrix44> LCS
		{
			get
			{
				// A new list is built on every read; it holds Rebar's LCS when there is one and is
				// empty otherwise.
				List<IMatrix44> list = new List<IMatrix44>();

                if (Rebar.LCS != null)
                    list.Add(Rebar.LCS);

				return list;
             }
		}

		public double AxisLength { get { return 0.1; } }
		public bool DrawLCSAxisX { get { return false; } }
		public bool DrawLCSAxisY { get { return false; } }
		public bool DrawLCSAxisZ { get { return false; } }
		public Color LCSAxisXColor { get { return Colors.Red; } }
		public Color LCSAxisYColor { get { return Colors.Green; } }
		public Color LCSAxisZColor { get { return Colors.Blue; } }

		private IRebar Rebar { get; set; }

        #region PolyLine

		public Vector3D GetOffset(int index, bool begin)
		{
			return new Vector3D(0, 0, 0);
		}

		public double GetRotation(int index, bool begin)
		{
			return 0;
		}

		public double ScaleY { get { return 1; } }

		public double ScaleZ { get { return 1; } }

		public double OffsetBegin { get { return 0; } }

		public double OffsetEnd { get { return 0; } }

        #endregion PolyLine

        /// <summary>
        /// Selection is refreshed before the strategy builds the element, so the built entity sees
        /// the current IsSelected. Returns null when the factory has no polyline strategy for
        /// TypeStrategy.
        /// </summary>
        public IDrawEntity PrepareDrawEntity()
		{
			InitializePropertiesAccToSetup();
            IDrawStrategy polyLineStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);

            return (polyLineStrategy != null) ? polyLineStrategy.BuildDrawElement(this) : null;
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null; ;
		}

		#region Reinforcement Implementation

		/// <summary>
		/// Yields one diameter per geometry piece, in the order polylineList yields the pieces. For
		/// a group, each child rebar adds its own diameter once per entry in its Geometry; children
		/// of diameter 12 with 3 pieces and 16 with 1 piece give 12, 12, 12, 16. A non-group
		/// IRebarBase repeats Rebar.Diameter Geometry.Count times, and any other rebar gives an
		/// empty list.
		/// </summary>
		public IList<double> diameterList
		{

			get
			{

				List<double> diameterList = new List<double>();


                // The group test comes first, so a group is expanded through its children rather
                // than read as one bar.
                IRebarGroup rebarGroup = this.Rebar as IRebarGroup;
				if (rebarGroup != null)
				{

                    foreach (IRebarSingle rebar in rebarGroup.Rebars)
                    {
                        double diameter = rebar.Diameter;
                        for (int i = 0; i < rebar.Geometry.Count; i++)
                        {
                            diameterList.Add(diameter);
                        }
                    }
					
				}else
				{
                    IRebarBase rebarStandard = this.Rebar as IRebarBase;
                    if (rebarStandard != null)
                    {
                        double diameter = Rebar.Diameter;
                        for (int i = 0; i < rebarStandard.Geometry.Count; i++)
                        {
                            diameterList.Add(diameter);
                        }
                    }

                }
				return diameterList;
			}
		}

		/// <summary>
		/// For a group, concatenates the children's geometries in the same child order as
		/// diameterList. For a single IRebarBase, returns its Geometry as that property gives it;
		/// otherwise returns a new empty list.
		/// </summary>
		public IList<IRebarGeometry> polylineList
		{

            get
            {
                IRebarGroup rebarGroup = this.Rebar as IRebarGroup;
                if (rebarGroup != null)
				{
					List<IRebarGeometry> polylineList = new List<IRebarGeometry>();
					foreach(var rebar in rebarGroup.Rebars)
                    {
						polylineList.AddRange(rebar.Geometry);
					}
                    return polylineList;
				}
                else
                {
                    IRebarBase rebarStandard = this.Rebar as IRebarBase;
                    if (rebarStandard != null)
                    {
						return rebarStandard.Geometry;
                    }
                    return new List<IRebarGeometry>();
                }

				
            }
		}

        public int OpId 
		{ 
			get { return Rebar.OperationId; }
		}

		// Used for marking current rebar for change
		public bool Current {
			get { return false;  }
		}
		public bool Stirrup
		{
			// Each derived presenter supplies the answer through IsStirrup.
			get { return IsStirrup(); }
		}

		/// <summary>
		/// Labels are requested whenever the setup's label choice is anything other than Unset; the
		/// text comes from Label, which is the rebar's name.
		/// </summary>
		public bool AddLabel { get { return connectionPresentSetup.DrawnLabel != Diagnostics.ElementLabel.Unset; } }
		public IPoint3D LabelPoint { get { return null; } }
		public virtual IDictionary<BlockReferenceIdent, string> ReinforcementAssemblyIdents { get { return reinforcementAssemblyIdents; } }
		#endregion Reinforcement Implementation

		private void AddEdge(IPolyLine3D outline, IList<IDrawEntity>drawEntityList)
		{
			IDrawStrategy edgeStrategy = StrategyFactory.GetSegmentStrategy(GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.Standard);
			foreach (ISegment3D segment in outline.Segments)
			{
				Edge edge = new Edge(segment, Rebar as IModelItem);
				edge.Color = this.Color;
				edge.LineThickness = 1;
				if (IsHighLighted)
				{
					edge.LineThickness = 2;
				}

				edge.TypeStrategy = TypeStrategy;
				IDrawStrategyData edgeData = edge;

				IDrawEntity drawEntity = edgeStrategy.BuildDrawElement(edgeData);
				if (drawEntity != null)
				{
					drawEntity.DataElement = edge;
					drawEntityList.Add(drawEntity);
				}
			}
		}

		private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
		{
			return false;
		}

		private void InitializePropertiesAccToSetup()
		{
			// Always leaves the presenter unhighlighted and takes selection from the setup before each build.
			IsHighLighted = false;
			IsSelected = connectionPresentSetup.SelectedItems.Contains(DataElement);
		}
	}
}
