/*
 * Presents a connected beam as a cross-section swept along its reference line and supplies the
 * data that the cross-section polyline strategy reads. PrepareDrawEntity asks StrategyFactory for
 * the strategy matching TypeStrategy, passes this object as the data, and returns null when no
 * strategy exists. The cross-section, color and label text come from the beam and the shared setup
 * and are read again on each call. Two label nodes are placed on either side of the section,
 * derived from a point on the reference line.
 */
using System;
using CI.Presenter;
using GALVENO.Geometry3D;
using System.Collections.Generic;

using GALVENO.PresentationStrategy;
using SyneLin.Connections.Model;
using System.Windows.Media;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry2D;
using SyneLin.WsBase.SharedSettings;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Member presenter 
	/// </summary>
	public class RodPresenter : IPresenter, ICssOutlineDrawStrategyData
	{
		private IConnectionPresenterSetup connectionPresentSetup;
        public IConnectedBeam Rod { get; set; }
		public RodPresenter(IConnectionPresenterSetup connectionPresentSetup, IConnectedBeam rod)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			Rod = rod;
		}

        #region Implementing Interface

        public IModelItem DataElement
        {
            get { return Rod as IModelItem; }
            // Assigning something that is not an IConnectedBeam leaves Rod null.
            set { Rod = value as IConnectedBeam; }
        }

        #endregion

        #region IPresenter
        public IDrawEntity PrepareDrawEntity()
        {
            IDrawStrategy polyLineStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);
            return (polyLineStrategy != null) ? polyLineStrategy.BuildDrawElement(this) : null;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            // Returns an empty list rather than null.
            return new List<IDrawEntity>();
        }
        #endregion

        public Enum TypeStrategy { get { return PolylineStrategyTypes.CrossSection; } }

        #region IPolylineDrawStrategyData
        public double GetRotation(int index, bool begin)
        {
            return 0;
        }

        public Vector3D GetOffset(int index, bool begin)
        {
            return new Vector3D();
        }

        public double ScaleY { get { return 1; } }

        public double ScaleZ { get { return 1; } }

        public double OffsetBegin { get { return 0; } }

        public double OffsetEnd { get { return 0; } }

        public IPolyLine3D Polyline
        {
            get { return Rod.ReferenceLine; }
        }
        #endregion

        #region IDrawStrategyData
        public int UniqueID
        {
            get { return GetHashCode(); }
        }
        #endregion

        #region IStrategyData

        public Color LabelColor { get { return Color.FromArgb(255, 0, 0, 0); } }

        public Color LabelBackgroundColor { get { return Color.FromArgb(255, 255, 255, 255); } }

        public bool IsSelected { get; private set; }

        public string FontFamilyName { get { return "Tahoma"; } }

        public float FontSize { get { return 10; } }

        public string Label { get { return null; } }

        public bool FillLabelBackGround { get { return true; } }
        #endregion

        #region ICssDrawStrategyData Members
        /// <summary>
        /// The index and end flag are ignored: every element uses the beam's one cross-section,
        /// consistent with IsTaperedElement reporting no taper.
        /// </summary>
        public ICrossSection GetCrossSectionAtElement(int index, bool begin)
        {
            return Rod.CrossSection;
        }

        public bool IsTaperedElement(int index)
        {
            return false;
        }

        /// <summary>
        /// Every component gets the whole member's color, so components are not told apart.
        /// </summary>
        public Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
        {
            return Color;
        }

        /// <summary>
        /// Starts from the palette's member color. In transparent mode its alpha is capped at 45,
        /// so alpha 255 becomes 45 and alpha 30 stays 30; Color is a value type, so the cap changes
        /// only the local copy. A selected member then takes the palette's Current color, which
        /// replaces the capped one and is not capped itself.
        /// </summary>
        public Color Color
        {
            get
            {
                Color primaryColor = connectionPresentSetup.PaletteSetting.Members;
                if (connectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.Transparent)
                    primaryColor.A = System.Math.Min(primaryColor.A, (byte)45);
                if (connectionPresentSetup.SelectedItems.Contains(DataElement))
                    primaryColor = connectionPresentSetup.PaletteSetting.Current;
                return primaryColor;
            }
        }
    
        public double CrossSectionThickness
        {
            get { return 0.1; }
        }
        #endregion ICssDrawStrategyData Members

        #region ICssCompleteDrawStrategyData
        /// <summary>
        /// Number of openings on the web of a member.
        /// </summary>
        public int WebOpeningCount { get { return 0; } }
        #endregion

        #region IInternalNodesDrawStrategyData Members

        /// <summary>
        /// Node labels are on by default, but GetNodeLabel still returns null unless the setup's
        /// DrawMemberLabel is set.
        /// </summary>
        public bool DrawNodeLabels { get { return drawNodeLabels; } set { drawNodeLabels = value; } }

        public int NodesCount { get { return 2; } }
        private bool drawNodeLabels = true; 

        #endregion

        #region ICircleDrawStrategyData Members

        /// <summary>
        /// The first component's geometry must be a ShapeO. For any other geometry the as cast
        /// gives null, and reading Radius throws a NullReferenceException.
        /// </summary>
        public double Radius
        {
            get
            {   
                return (Rod.CrossSection.Components.Items[0].Geometry as ShapeO).Radius;
            }
        }
        #endregion

        #region IInternalNodesDrawStrategyData Members

        /// <summary>
        /// Both nodes carry the same text: the beam's name when the setup asks for member labels,
        /// and null otherwise.
        /// </summary>
        public string GetNodeLabel(int nodeIndex)
        {
            return connectionPresentSetup.DrawMemberLabel ? Rod.Name : null;
        }

        /// <summary>
        /// Takes the point that GetPointOnPolyLine gives for 0.4 on the reference line and converts
        /// it to the beam's local system. It replaces that point's Y with the section bound's Left
        /// for node 0 or Right for node 1, then converts back to global coordinates. Any index
        /// other than 0 or 1 yields null.
        /// </summary>
        public IPoint3D GetNode(int nodeIndex)
        {
            var bounds = Rod.CrossSection.Bounds;
            var middlePoint = GeomOperation.GetPointOnPolyLine(Polyline, 0.4);
            var middleLocalPoint = Rod.LCS.TransformToLCS(middlePoint);
           
            if (nodeIndex == 0)
            {
                middleLocalPoint.Y = bounds.Left;
                return Rod.LCS.TransformToGCS(middleLocalPoint);
            }
            else if (nodeIndex == 1)
            {
                middleLocalPoint.Y = bounds.Right;
                return Rod.LCS.TransformToGCS(middleLocalPoint);
            }
            return null;
        }

        #endregion

        #region ICssCompleteDrawStrategyData Members


        /// <summary>
        /// Set view model member presenter web openings
        /// </summary>
        public void ReadWebOpeningsOnBeam()
        {
          //empty shouldn't be used
        }

        public WebOpeningShape GetWebOpeningShape(int index)
        {
            return WebOpeningShape.CrossWebOpening;
        }

        public IPointOnLine GetWebOpeningXPosition(int index)
        {
            return null; 
        }
 
        public double GetWebOpeningExcentricityZ(int index)
        {
            return 0;
        }

        public double GetWebOpeningWidth(int index)
        {
            return 0;
        }
 
        public double GetWebOpeningHeight(int index)
        {
            return 0; 

        }
      
        public double GetWebOpeningRadius(int index)
        {
            return 0;         }
        #endregion

    }
}
