/*
 * Supplies the drawing data for one lateral-torsional restraint area. It provides colours, a
 * label, restraint flags and sizes scaled by a factor copied from the view model, and it reads
 * them live from the area and from the shared presenter setup. PrepareDrawEntity looks up the
 * polyline strategy for the LateralTorsionalRestraint type and passes this object to it as the
 * strategy data. Selection and palette transparency change only the alpha of the colours, never
 * the hue. IsLtrDiagramInsideBeamBoundingBox reports whether a probe point just off the supported
 * plate falls inside the box of the supporting beam's plates.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using CI.Presenter.Segment;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static SyneLin.WsBase.SharedSettings;
using CIPresenter = CI.Presenter;
using SystemColor = System.Windows.Media.Color;

namespace SyneLin.ConnectionPresenter.Presenters
{
    public class LTRestraintPresenter : IPresenter, ILTRestraintStrategyData
    {
        #region Private


        private readonly IConnectionPresenterSetup connectionPresentSetup;

        /// <summary>
        /// Copies the area and the scale out of the view model once. A later change to the view
        /// model's ScaleXYZ is not seen here, while the area's own properties are read on each
        /// access.
        /// </summary>
        public LTRestraintPresenter(LTRElementVM ltrVM, IConnectionPresenterSetup connectionPresentSetup)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            this.LateralTorsionalRestraintArea = ltrVM.LateralTorsionalRestraintArea;
            this.ScaleXYZ = ltrVM.ScaleXYZ;
        }

        #endregion

        #region properties


        public ILateralTorsionalRestraintArea LateralTorsionalRestraintArea { get; }
        #endregion

        #region IPresenter
        /// <summary>
        /// Exposes the plate the restraint supports, not the restraint area itself; the setter
        /// discards any value.
        /// </summary>
        public IModelItem DataElement
        {
            get
            {
                return LateralTorsionalRestraintArea.SupportedPlate as IModelItem;
            }
            set
            {
            }
        }

        public IPolyLine3D SupportedLine
        {
            get
            {
                return this.LateralTorsionalRestraintArea.SupportedLine;
            }
        }

        public double DiscreteSpacing
        {
            get
            {
                return this.LateralTorsionalRestraintArea.DiscreteSpacing;
            }
        }


        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        public bool IsSelected
        {
            get; private set;
        }

        /// <summary>
        /// Starts from the palette's steel-support colour and lowers alpha to 125 when the area is
        /// unselected or transparency is on. Only a selected area under opaque settings keeps the
        /// palette alpha.
        /// </summary>
        public virtual SystemColor Color
        {
            get
            {
                SystemColor funcColor = connectionPresentSetup.PaletteSetting.SteelSupport;

                if (SpecialConditonForColor(LateralTorsionalRestraintArea))
                {
                    funcColor.A = 125;
                }

                return funcColor;
            }
        }

        /// <summary>
        /// Fixed colour with alpha 150. The same rule as Color lowers it to 125, so only a selected
        /// area with transparency off keeps 150.
        /// </summary>
        public SystemColor ColorSpecialMarkUps
        {
            get
            {
                SystemColor funcColor = System.Windows.Media.Color.FromArgb(150, 0, 90, 10);

                if (SpecialConditonForColor(LateralTorsionalRestraintArea))
                {
                    funcColor.A = 125;
                }

                return funcColor;
            }
        }

        /// <summary>
        /// True when the object is missing from the current selection or palette transparency is
        /// Yes. Both colour properties pass the area, not DataElement, so selection is matched
        /// against the area object.
        /// </summary>
        private bool SpecialConditonForColor(object entity) =>
            !connectionPresentSetup.SelectedItems.Contains(entity) || connectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.Yes;

        public SystemColor LabelColor
        {
            get
            {
                return System.Windows.Media.Color.FromArgb(255, 0, 0, 0);
            }
        }

        public SystemColor LabelBackgroundColor
        {
            get
            {
                return System.Windows.Media.Color.FromArgb(255, 125, 125, 125);
            }
        }

        public System.Enum TypeStrategy
        {
            get
            {
                return PolylineStrategyTypes.LateralTorsionalRestraint;
            }
        }

        public string FontFamilyName => string.Empty;

        public float FontSize => 8.25F;

        public string Label
        {
            get
            {
                return this.LateralTorsionalRestraintArea.Name;
            }
        }

        public bool FillLabelBackGround
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region ILTRestraintStrategyData

        /// <summary>
        /// Uses this presenter's hash code, so the ID follows the presenter instance rather than
        /// the area it wraps.
        /// </summary>
        public int UniqueID
        {
            get
            {
                return this.GetHashCode();
            }
        }

        public IMatrix44 PlateLcs
        {
            get
            {
                return this.LateralTorsionalRestraintArea.SupportedPlate.LCS;
            }
        }

        public double ScaleXYZ { get; }

        public double HeightLTR
        {
            get
            {
                // Half the plate thickness plus a fixed 0.03, then scaled. For example, thickness
                // 0.02 and ScaleXYZ 2 give (0.01 + 0.03) * 2 = 0.08.
                return ((LateralTorsionalRestraintArea.SupportedPlate.Thickness * 0.5) + 0.03) * ScaleXYZ;
            }
        }

        public double TorsionalArcRadius
        {
            get
            {
                // Fixed radius scaled with the view; ScaleXYZ 2 gives 0.03.
                return 0.015 * this.ScaleXYZ;
            }
        }

        public bool Discrete
        {
            get
            {
                return LateralTorsionalRestraintArea.RestraintType == RestraintType.Discrete;
            }
        }

        public double SpacingBetweenTorsionlMarks
        {
            get
            {
                // A fully restrained area uses a fixed spacing of 0.1 between marks; every other
                // restraint type uses the area's DiscreteSpacing.
                return LateralTorsionalRestraintArea.RestraintType == RestraintType.FullyRestrained
                    ? 0.1 : LateralTorsionalRestraintArea.DiscreteSpacing;
            }
        }

        private IConnectedBeam SupportedBeam
        {
            get
            {
                // Null when the plate's assembly is not a connected beam, which makes IsInside
                // return false.
                if (LateralTorsionalRestraintArea.SupportedPlate.Assembly is IConnectedBeam supportedBeam)
                {
                    return supportedBeam;
                }
                return null;
            }
        }

        public bool IsLtrDiagramInsideBeamBoundingBox
        {
            get
            {
                return IsInside();
            }
        }

        /// <summary>
        /// Tests one probe point against a box. The point is the midpoint of the supported line's
        /// first segment, moved one plate thickness along the plate's Z axis. The box encloses
        /// every outline point of all the beam's plates, and both are expressed in the beam's local
        /// system.
        /// </summary>
        private bool IsInside()
        {
            if (SupportedBeam is not null)
            {
                var ltra = LateralTorsionalRestraintArea;
                // Only the first segment is used; First throws if the supported line has no
                // segments.
                var lineSegment = ltra.SupportedLine.Segments.First();
                var beamlcs = SupportedBeam.LCS;
                var platelcs = ltra.SupportedPlate.LCS;

                var startPointMedia = lineSegment.StartPoint.ToMediaPoint();
                System.Windows.Media.Media3D.Point3D startPointBeamLcs = beamlcs.TransformToLCS(startPointMedia);
                var endPointMedia = lineSegment.EndPoint.ToMediaPoint();
                System.Windows.Media.Media3D.Point3D endPointBeamLcs = beamlcs.TransformToLCS(endPointMedia);

                var midPoint = GeomOperation.GetMidPoint(ref startPointBeamLcs, ref endPointBeamLcs);
                var midPoint3D = midPoint.ToIndoPoint3D();
                // The plate normal is normalised, turned into beam coordinates, then scaled to
                // PlateThickness. For example, a thickness of 0.01 moves the midpoint 0.01 along
                // the normal.
                var dir = new Vector3D(platelcs.AxisZ).Normalize;
                dir = beamlcs.TransformToLCS(dir);
                dir *= PlateThickness;
                midPoint3D.Move(dir);

                // The box grows point by point in the beam LCS, so it is aligned with the same
                // axes as the probe point.
                BoundingBox3D bb = new();
                foreach (var p in SupportedBeam.Plates.Values)
                {
                    foreach (var s in p.Geometry.Outline.Segments)
                    {
                        bb.Inflate(beamlcs.TransformToLCS(s.StartPoint));
                        bb.Inflate(beamlcs.TransformToLCS(s.EndPoint));
                    }
                }

                // Only Inside counts as a hit; every other IntersectionStatus returns false.
                if (bb.IsPointInside(midPoint3D) == IntersectionStatus.Inside)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public double PlateThickness => LateralTorsionalRestraintArea.SupportedPlate.Thickness;
        /// <summary>
        /// Lateral restraint is drawn unless its Y support is Free; the torsional flag below checks
        /// the RX support the same way.
        /// </summary>
        public bool DrawLateralRestraint => LateralTorsionalRestraintArea.LateralRestraint.SupportTypeY != SupportTypeInDirrection.Free;

        public bool DrawTorsionalRestraint => LateralTorsionalRestraintArea.TorsionalRestraint.SupportTypeRX != SupportTypeInDirrection.Free;

        #endregion

        /// <summary>
        /// Returns null when the factory has no strategy for the type; otherwise the built entity
        /// carries this presenter's IsSelected flag.
        /// </summary>
        public IDrawEntity PrepareDrawEntity()
        {
            IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);

            if (strategy != null)
            {
                IDrawEntity drawEntity = strategy.BuildDrawElement(this as IDrawStrategyData);
                drawEntity.EntitySelected = IsSelected;
                return drawEntity;
            }

            return null;
        }
    }
}
