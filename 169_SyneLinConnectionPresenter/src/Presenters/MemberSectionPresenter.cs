/*
 * Turns a member section view model into a selectable region envelope for drawing. The Region
 * getter builds a region from the section shape and moves it from the section's LCS into global
 * coordinates. Color checks the setup's selected items for a section with the same Id.
 * PrepareDrawEntity asks StrategyFactory for the region strategy named by TypeStrategy, passes
 * this object in as the data source, and marks what comes back as selectable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.PresentationStrategy;
using SyneLin.ConnectionPresenter;
using SyneLin.ConnectionPresenter.Structure;

namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    /// Draws Section
    /// </summary>
    public class MemberSectionPresenter : IPresenter, GALVENO.Strategy.RegionStrategy.IRegionDrawStrategyData
    {
        private MemberSectionVM mySection;
        private IConnectionPresenterSetup mySmpSetup;

        /// <summary>
        /// Creates Presenter
        /// </summary>
        public MemberSectionPresenter(MemberSectionVM section, IConnectionPresenterSetup smpSetup)
        {
            mySection = section;
            mySmpSetup = smpSetup;
            DataElement = mySection;
        }
        #region IRegionDrawStrategyData Members
        public GALVENO.Geometry3D.IRegion3D Region
        {
            get
            {
                // The region is built again on every read, then transformed from the section LCS
                // into global coordinates.
                Region3D outRegion = new Region3D(mySection.SectionShape);
                GeomOperation.TransformToGCS(new Matrix44(mySection.LCS), outRegion);
                return outRegion;
            }
        }
        public double OffsetX => 0;
        public double OffsetY => 0;
        public double OffsetZ => 0;
        public double ScaleXYZ => 1.0;
        public virtual System.Windows.Media.Color Color
        {
            get
            {
                // Selection is matched by Id rather than by reference, so another MemberSectionVM
                // instance with the same Id also counts as selected. Sections that are not
                // selected get alpha 20 of 255, which is almost fully transparent grey.
                if (mySmpSetup.SelectedItems.Any(item => item is MemberSectionVM && (item as MemberSectionVM).Id == mySection.Id))
                {
                    return mySmpSetup.PaletteSetting.Current;
                }
                return System.Windows.Media.Color.FromArgb(20, 80, 80, 80);
            }
        }
        public Enum TypeStrategy => GALVENO.GraphlorlaNex.Strategy.RegionStrategy.RegionStrategyTypes.RegionEnvelope;

        public string FontFamilyName => "Tahoma";

        public float FontSize => 8.25f;

        public string Label => string.Empty;

        public bool FillLabelBackGround => true;

        public System.Windows.Media.Color LabelColor => System.Windows.Media.Color.FromArgb(255, 0, 0, 0);

        public System.Windows.Media.Color LabelBackgroundColor => System.Windows.Media.Color.FromArgb(255, 125, 125, 125);

        /// <summary>
        /// The identity comes from GetHashCode, so it is only as stable as this instance's hash.
        /// </summary>
        public int UniqueID => this.GetHashCode();

        public bool IsSelected { get; set; }

        public bool DrawNodeLabels => false;

        /// <summary>
        /// With zero nodes, GetNode and GetNodeLabel only ever return null and an empty string.
        /// </summary>
        public int NodesCount => 0;

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        public GALVENO.DataModel.IModelItem DataElement { get; set; }

        #endregion

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        public IDrawEntity PrepareDrawEntity()
        {
            // If the factory has no strategy for this type, the method returns null, so callers
            // must handle a missing entity.
            IDrawStrategy drawStrategy = StrategyFactory.GetRegionStrategy(TypeStrategy);
            if (drawStrategy != null)
            {
                var drawEntity = drawStrategy.BuildDrawElement(this);

                // Both the individual sub-entities and the entity as a whole are made selectable.
                foreach (var entity in drawEntity.Entities)
                {
                    entity.Selectable = true;
                }
                drawEntity.EntitySelectable = true;

                return drawEntity;
            }

            return null;
        }
    }
}
