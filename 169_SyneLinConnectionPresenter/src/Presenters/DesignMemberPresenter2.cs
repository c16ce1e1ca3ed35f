/*
 * Serves as the data source for the polyline strategies that draw a DesignMemberVM, either as a
 * plain line when setup.DrawBeamModel is true or as a cross-section outline otherwise. While
 * building, the strategy calls back for data per element index: cross-sections, offsets, rotation,
 * taper and mirroring, all read from the view model's elements and its first 1D member.
 * PrepareDrawEntity first refreshes the selection flags, including the private isCurrent flag.
 * GetCrossSectionComponentColor reads that flag, so component colors match the selection only
 * after that refresh. Web-opening and node queries return empty values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;
using System;

namespace SyneLin.ConnectionPresenter.Presenters
{
    public class DesignMemberPresenter2 :
    IPresenter,
    IDrawStrategyData,
    ILineDrawStrategyData,
    IPolylineDrawStrategyData,
    GALVENO.GraphlorlaNex.Strategy.IInternalNodesDrawStrategyData,
    ICssCompleteDrawStrategyData,
    ICssOutlineDrawStrategyData,
    ILCSDrawStrategyData,
    ICssMirrorDrawStrategyData
    {
        private readonly IStructMemberPresenterSetup setup;
        private DesignMemberVM designMember;
        /// <summary>
        /// Written only by InitializePropertiesAccToSetup and read by
        /// GetCrossSectionComponentColor.
        /// </summary>
        private bool isCurrent;

        public DesignMemberPresenter2(DesignMemberVM designMember, IStructMemberPresenterSetup setup)
        {
            this.designMember = designMember;
            this.setup = setup;
            this.InitializeDefaultValue();
        }

        public double AxisLength => 0.1;

        /// <summary>
        /// Always the Members color from the palette; selection affects only the cross-section
        /// component colors.
        /// </summary>
        public Color Color => setup.PaletteSetting.Members;

        public IModelItem DataElement
        {
            get { return this.designMember; }
            set { this.designMember = value as DesignMemberVM; }
        }

        public bool DrawLCSAxisX => setup.DrawBeamLCS;

        public bool DrawLCSAxisY => setup.DrawBeamLCS;

        public bool DrawLCSAxisZ => setup.DrawBeamLCS;

        public bool DrawNodeLabels => false;

        public bool FillLabelBackGround => true;

        public string FontFamilyName => "Tahoma";

        public float FontSize => 10.0f;

        public bool IsHighLighted { get; private set; }

        public bool IsHighlightLine => false;

        public bool IsSelected { get; private set; }

        public string Label
        {
            get
            {
                // The null check also covers a null setup, since the conditional access then
                // yields null.
                if (setup?.DrawMemberLabel == null || setup.DrawMemberLabel == false)
                {
                    return null;
                }

                return this.designMember.Name;
            }
        }

        public Color LabelBackgroundColor => PresentersHelper.LabelBackgroundColor;

        public Color LabelColor => PresentersHelper.LabelColor;

        /// <summary>
        /// Same frame as the line-drawing member presenter builds: the first 1D member's LCS at
        /// position 0, moved 0.3 back along local x from its first polyline point. The list is
        /// empty when there is no LCS or no points.
        /// </summary>
        public IList<IMatrix44> LCS
        {
            get
            {
                List<IMatrix44> members = new List<IMatrix44>();
                IMatrix44 memberLcs = this.GetMemberLcs();
                if (memberLcs != null)
                {
                    double axisDistanceFromBeginPoint = 0.3;
                    Matrix44 lcsMatrix = new Matrix44(memberLcs);
                    IList<IPoint3D> points = GeomOperation.GetPolylinePoints(this.designMember.DesignMember.Members.OfType<IMember1D>().FirstOrDefault().Geometry);
                    if (points.Count > 0)
                    {
                        lcsMatrix.Origin = points[0];
                        IPoint3D origin = new Point3D(-axisDistanceFromBeginPoint, 0, 0);

                        lcsMatrix.Origin = lcsMatrix.TransformToGCS(origin);
                        members.Add(lcsMatrix);
                    }
                }

                return members;
            }
        }

        public Color LCSAxisXColor => PresentersHelper.LCSAxisXColor;

        public Color LCSAxisYColor => PresentersHelper.LCSAxisYColor;

        public Color LCSAxisZColor => PresentersHelper.LCSAxisZColor;

        public LinePattern LinePattern => LinePattern.DashDotDash;

        public float LineThickness => 1f;

        public int NodesCount => 0;

        public double OffsetBegin => 0.0;

        public double OffsetEnd => 0.0;

        public IPolyLine3D Polyline => designMember.Geometry;

        public double ScaleY => 1;

        public double ScaleZ => 1;

        /// <summary>
        /// True gives the line strategy; false, or a null setup, gives the cross-section outline
        /// strategy.
        /// </summary>
        public Enum TypeStrategy => setup?.DrawBeamModel == true ? PolylineStrategyTypes.LinePolylineStrategy : PolylineStrategyTypes.CssOutlinePolylineStrategy;

        /// <summary>
        /// Type hash plus Id; the sum wraps around on overflow in the default unchecked context.
        /// </summary>
        public int UniqueID => this.designMember.GetType().GetHashCode() + this.designMember.Id;

        public int WebOpeningCount => 0;

        public ICrossSection GetCrossSectionAtElement(int index, bool begin)
        {
            // An out-of-range index falls back to the first element's begin section; this fallback
            // needs at least one element.
            if (index < 0 || index >= this.designMember.Elements.Count)
            {
                // return first 
                return this.designMember.Elements[0].CrossSectionBegin;
            }

            var el = this.designMember.Elements[index];
            // A null end section means the element is uniform, so the begin section is returned.
            return begin ? el.CrossSectionBegin : (el.CrossSectionEnd ?? el.CrossSectionBegin);
        }

        public Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
        {
            Color col = this.setup.PaletteSetting.Members;
            // Concrete components take the palette's Concrete color in place of Members.
            if (crossSectionComponent.Material is IMatConcrete)
            {
                col = this.setup.PaletteSetting.Concrete;
            }

            // The current member overrides the material color with Current; both paths go through
            // PresentersHelper.SetAccToSetup.
            if (!isCurrent)
            {
                return PresentersHelper.SetAccToSetup(col, this.setup);
            }
            else
            {
                return PresentersHelper.SetAccToSetup(this.setup.PaletteSetting.Current, this.setup);
            }
        }

        public bool GetMirrorY(int index)
        {
            // Ignores the index and uses the first 1D member for every element; First requires at
            // least one.
            return GetCurrentMember().MirrorY;
        }

        public bool GetMirrorZ(int index)
        {
            return GetCurrentMember().MirrorZ;
        }

        private IMember1D GetCurrentMember()
        {
            return this.designMember.DesignMember.Members.OfType<IMember1D>().First();
        }

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        /// <summary>
        /// Adds member-level X offsets to element eccentricities. OffsetXBegin applies only at the
        /// begin of element 0, and OffsetXEnd is negated at the end of the last element. With two
        /// elements, OffsetXEnd 0.05 and element 1's EccentricityEndX 0.02, GetOffset(1, false)
        /// gives x = -0.03.
        /// </summary>
        public Vector3D GetOffset(int index, bool begin)
        {
            double xx = 0;
            double yy = 0;
            double zz = 0;

            // if not defined in element, take it from members
            if (index == 0 && begin)
            {
                xx = this.designMember.OffsetXBegin;
            }

            // With a single element, index 0 matches both this test and the begin test, depending
            // on the begin flag.
            if (!begin && index == this.designMember.Elements.Count - 1)
            {
                xx = -this.designMember.OffsetXEnd;
            }

            if (index >= 0 && index < this.designMember.Elements.Count)
            {
                IElement1D el = this.designMember.Elements[index];
                if (begin)
                {
                    xx += el.EccentricityBeginX;
                    yy += el.EccentricityBeginY;
                    zz += el.EccentricityBeginZ;
                }
                else
                {
                    xx += el.EccentricityEndX;
                    yy += el.EccentricityEndY;
                    zz += el.EccentricityEndZ;
                }
            }

            return new Vector3D(xx, yy, zz);
        }

        public double GetRotation(int index, bool begin)
        {
            if (index >= 0 && index < this.designMember.Elements.Count)
            {
                // Begin and end use the same RotationRx; an out-of-range index gives 0.
                return this.designMember.Elements[index].RotationRx;
            }

            return 0;
        }

        /// <summary>
        /// Web-opening queries return empty values, in line with WebOpeningCount being 0.
        /// </summary>
        public double GetWebOpeningExcentricityZ(int index)
        {
            return 0.0;
        }

        public double GetWebOpeningHeight(int index)
        {
            return 0.0;
        }

        public double GetWebOpeningRadius(int index)
        {
            return 0.0;
        }

        public WebOpeningShape GetWebOpeningShape(int index)
        {
            return default(WebOpeningShape);
        }

        public double GetWebOpeningWidth(int index)
        {
            return 0.0;
        }

        public IPointOnLine GetWebOpeningXPosition(int index)
        {
            return null;
        }

        public bool IsTaperedElement(int index)
        {
            if (index >= 0 && index < this.designMember.Elements.Count)
            {
                IElement1D el = this.designMember.Elements[index];
                // Interface operands make this a reference comparison, so a distinct but equal end
                // section still counts as tapered.
                return el.CrossSectionEnd != null && el.CrossSectionBegin != el.CrossSectionEnd;
            }

            return false;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            // No associated entities; everything is drawn through PrepareDrawEntity.
            return null;
        }

        public IDrawEntity PrepareDrawEntity()
        {
            // Must run before building so isCurrent is up to date for the component colors.
            this.InitializePropertiesAccToSetup();

            IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy);
            if (strategy != null)
            {
                return strategy.BuildDrawElement(this);
            }

            return null;
        }

        public void ReadWebOpeningsOnBeam()
        {
        }

        

        #region Private Methods
        private IMatrix44 GetMemberLcs()
        {
            return this.designMember.DesignMember.Members.OfType<IMember1D>().FirstOrDefault()?.GetLcsOnPosition(0);
        }

        private void InitializeDefaultValue()
        {
        }

        private void InitializePropertiesAccToSetup()
        {
            // Highlight and selection are always cleared here.
            this.IsHighLighted = false;
            this.IsSelected = false;

            // Compares the wrapped DesignMember, not the view model, against the selected items.
            this.isCurrent = setup.SelectedItems.Contains(this.designMember.DesignMember);
        }
        #endregion Private Methods
    }
}
