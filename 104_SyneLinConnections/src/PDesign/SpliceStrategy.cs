/*
 * Sizes splice plates and their bolt grid during pre-design and returns the result as connection
 * command data. Design wraps GetCmdData and turns any exception into a null result. GetCmdData
 * reads the splice parameter, the first member, the connected plate, the fastening and the
 * existing splice plate into the instance fields. It then has CalculateInitDesignEquations write
 * defaults onto a clone of the parameter's SpliceData, and for every type except Predesign it has
 * CalculatePreDesignEquations size it. Both calculation methods read those fields, so when they
 * are called directly, the fields must first be filled by GetCmdData or by the full constructor.
 */
namespace SyneLin.Connections.PDesign
{
    using GALVENO.ApplicationSettings.PreDesign;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry2D.Shapes.Steel;
    using CI.Mathematics;
    using GALVENO.StructModel.Libraries.CrossSection;
    using GALVENO.StructModel.Libraries.Material;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Model;
    using SyneLin.OpenModel.Parameters;
    using Singletons;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Pre design strategy for the splice plates
    /// </summary>
    public class SpliceStrategy : PDStrategyBase
    {
        /// <summary>
        /// Supplies the rounding preference, the design force factor and the plate, gauge and
        /// spacing size settings used by the sizing.
        /// </summary>
        private readonly IPDSettings pdSettings;
        /// <summary>
        /// Set by the full constructor or by GetCmdData; the fastening, the member and the
        /// connection id are all read through this parameter.
        /// </summary>
        private ISpliceParam spliceParam;
        private IFastening fastening;
        private IConnectedBeam member1;
        /// <summary>
        /// The plate being spliced; its connection type decides which branch (top flange, bottom
        /// flange or web) fills the results.
        /// </summary>
        private IPlate connectedPlate;
        /// <summary>
        /// The plate already in the model whose parent is this splice parameter; its steel grade
        /// gives fy and fu for the splice plates.
        /// </summary>
        private IPlate oldSplicePlate;

        /// <summary>
        /// Leaves every field except the settings unset, so GetCmdData must run before either
        /// calculation method.
        /// </summary>
        public SpliceStrategy(IPDSettings pDSettings)
        {
            this.pdSettings = pDSettings;
        }

        public SpliceStrategy(IPDSettings pDSettings, ISpliceParam spliceParam, IConnectedBeam member1, IPlate connectedPlate, IPlate oldSplicePlate)
        {
            this.pdSettings = pDSettings;
            this.spliceParam = spliceParam;
            // The fastening is read once here; GetCmdData reads it again from the parameter it
            // receives.
            this.fastening = spliceParam.GetFasteningParamValue();
            this.member1 = member1;
            this.connectedPlate = connectedPlate;
            this.oldSplicePlate = oldSplicePlate;
        }

        public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
        {
            PDDesignData dataTemp = null;
            // Any failure, including the invalid-part exception from GetCmdData, is swallowed, and
            // the method then returns null instead of design data.
            try
            {
                var newCmdData = this.GetCmdData(pDInput, preDesignType);
                PDDesignData data = new PDDesignData();
                // The design data carries a single command: the SpliceData built by GetCmdData,
                // which can itself be null.
                data.ChangeCommands(new IConnectionCmdData[] { newCmdData });
                dataTemp = data;
            }
            catch (Exception)
            {
            }

            return dataTemp;
        }

        public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
        {
            this.spliceParam = pDInput.PrimaryParam as ISpliceParam;
            // The null check also catches a primary parameter of a different type, because the
            // as-cast yields null for it.
            if (this.spliceParam == null)
            {
                throw new Exception("Invalid part " + preDesignType + Environment.NewLine);
            }

            this.member1 = this.spliceParam.getMember1();
            this.connectedPlate = this.spliceParam.getMember2() as IPlate;
            this.fastening = this.spliceParam.GetFasteningParamValue();

            // Picks the first model plate parented by this splice parameter; when none matches,
            // the default pair gives a null Value, and sizing then stops early.
            this.oldSplicePlate = pDInput.Model.Plates.FirstOrDefault(p => p.Value.Parent == this.spliceParam).Value;

            SpliceData data = null;
            // A parameter that does not carry SpliceData leaves data null, and that null is
            // returned.
            if (spliceParam is ICommandData<SpliceData> param)
            {
                // Predesign only writes the default values. Any other type writes the
                // defaults first and then runs the sizing, which replaces the default
                // Length1, Length2, Offset1, Offset2, InnerThickness and WebClearance and
                // sets Thickness and the bolt grid.
                if (preDesignType == PreDesignType.Predesign)
                {
                    data = this.CalculateInitDesignEquations(ICloneableExtension.Clone(param), pDInput);
                }
                else
                {
                    data = this.CalculateInitDesignEquations(ICloneableExtension.Clone(param), pDInput);
                    data = this.CalculatePreDesignEquations(data, pDInput);
                }
            }

            return data;
        }

        public SpliceData CalculateInitDesignEquations(SpliceData newSpliceData, IPDInput pDInput)
        {
            // The imperial preference only switches between two sets of default values below; the
            // sizing does not use it.
            bool useImperial = pdSettings.PreferredRounding == PreferredRounding.Imperial;

            // The material comes from the first plate of the member's model; if that material is
            // not steel, the material name is left as it was.
            IMaterial material = this.member1.Model.Plates.FirstOrDefault()?.GetMaterial();
            if (material is IMatSteel steelMaterial)
            {
                newSpliceData.PlateMaterialName = string.Format("Sp_Fy", steelMaterial.Grade);
            }

            double length = useImperial ? 0.127 : 0.15;
            newSpliceData.Length1 = length;
            newSpliceData.Length2 = length;
            newSpliceData.Offset2 = 0.0;
            newSpliceData.Offset1 = 0.0;
            newSpliceData.InnerThickness = useImperial ? 0.0127 : 0.01;
            newSpliceData.WebClearance = useImperial ? 0.0127 : 0.01;
            return newSpliceData;
        }

        public SpliceData CalculatePreDesignEquations(SpliceData newSpliceData, IPDInput pDInput)
        {
            // Welded splices keep the defaults from CalculateInitDesignEquations; only bolted
            // splices are sized.
            if (newSpliceData.ConnectionType == ConnectionType.Welded)
            {
                return newSpliceData;
            }

            // The grid alignment and grid types are reset before any early return below, so a
            // return after this point leaves the defaults in place while the bolt positions stay
            // unchanged.
            newSpliceData.BoltGrid.PositionRelatedToX = default(PositionRelatedTo);
            newSpliceData.BoltGrid.PositionRelatedToY = default(PositionRelatedTo);
            newSpliceData.BoltGrid.GridTypeX = default(ConnectorGridType);
            newSpliceData.BoltGrid.GridTypeY = default(ConnectorGridType);

            double fy;
            double fu;
            // Without a steel material on the existing splice plate, no fy or fu is available, so
            // the data is returned with the defaults only.
            if (this.oldSplicePlate?.GetMaterial() is IMatSteel oldPlateMaterial)
            {
                newSpliceData.PlateMaterialName = string.Format("Sp_Fy", oldPlateMaterial.Grade);
                fy = oldPlateMaterial.GetFY();
                fu = oldPlateMaterial.GetFSU();
            }
            else
            {
                return newSpliceData;
            }

            double forceFactor = pdSettings.DesignForceFactor;

            double connFy;
            double connFu;
            if (this.connectedPlate?.GetMaterial() is IMatSteel connPlateMaterial)
            {
                connFy = connPlateMaterial.GetFY();
                connFu = connPlateMaterial.GetFSU();
            }
            else
            {
                return newSpliceData;
            }

            // The connected plate's width comes from UnitsHelper and its thickness is read
            // directly; both feed the design force.
            double connWidth = UnitsHelper.GetOutputInch(this.connectedPlate);
            double connThickness = this.connectedPlate.Thickness;

            // Only the presence of connector properties on the fastening's grid is checked here;
            // the bolt capacity is taken from a grid chosen later.
            IFastenerGrid fastenerGrid = pDInput.Model.FastenerGrids.Values.FirstOrDefault(g => g.Parent == this.fastening);
            IConnectorProperties connector = fastenerGrid?.GetConnectors()?.FirstOrDefault()?.GetSelectedConnectorProperties();
            if (connector == null)
            {
                return newSpliceData;
            }

            double depth = this.member1.Profile.Height;
            ICollection<IPlate> memberPlates = this.member1.Model.Plates;
            // Each list is sorted by ascending width, so the index-0 entries used below are the
            // narrowest web, top-flange and bottom-flange plates.
            var webPlates = memberPlates
                .Where(p => p.GetConnectionType() == ConnectionPartType.Web)
                .Select(p => (Plate: p, Width: UnitsHelper.GetOutputInch(p)))
                .OrderBy(p => p.Width)
                .ToList();
            var topFlangePlates = memberPlates
                .Where(p => p.GetConnectionType() == ConnectionPartType.FlangeTop)
                .Select(p => (Plate: p, Width: UnitsHelper.GetOutputInch(p)))
                .OrderBy(p => p.Width)
                .ToList();
            var bottomFlangePlates = memberPlates
                .Where(p => p.GetConnectionType() == ConnectionPartType.FlangeBottom)
                .Select(p => (Plate: p, Width: UnitsHelper.GetOutputInch(p)))
                .OrderBy(p => p.Width)
                .ToList();

            double rootRadius = 0.0;
            bool hasFlangePlates = topFlangePlates.Count > 0 || bottomFlangePlates.Count > 0;
            // A web plate and at least one flange plate are needed. A missing flange gets zero
            // thickness and zero width, which also makes minFlangeThickness zero.
            if (webPlates.Count == 0 || !hasFlangePlates)
            {
                return newSpliceData;
            }

            double webThickness = webPlates[0].Plate.Thickness;
            double topFlangeThickness = topFlangePlates.Count != 0 ? topFlangePlates[0].Plate.Thickness : 0.0;
            double bottomFlangeThickness = bottomFlangePlates.Count != 0 ? bottomFlangePlates[0].Plate.Thickness : 0.0;
            double minFlangeThickness = Math.Min(topFlangeThickness, bottomFlangeThickness);
            double webWidth = webPlates[0].Width;
            double topFlangeWidth = topFlangePlates.Count != 0 ? topFlangePlates[0].Width : 0.0;
            double bottomFlangeWidth = bottomFlangePlates.Count == 0 ? 0.0 : bottomFlangePlates[0].Width;

            ICssComponent component = this.member1.CrossSection.Section.Components[0];
            if (component.Geometry is CssSteelShapeIrec irec)
            {
                rootRadius = irec.R;
            }
            else if (component.Geometry is CssSteelChannel channel)
            {
                rootRadius = channel.R;
            }
            else if (rootRadius.IsZero(1e-09))
            {
                rootRadius = 1.5 * Math.Min(topFlangeThickness, bottomFlangeThickness);
            }

            // The flag test sends top or bottom flange plates to the upper side; web plates and
            // any other type go to the lower side.
            if ((this.connectedPlate.GetConnectionType() & (ConnectionPartType.FlangeTop | ConnectionPartType.FlangeBottom)) > 0)
            {
                newSpliceData.PlateSide = PlateSideCode.UpperSide;
            }
            else
            {
                newSpliceData.PlateSide = PlateSideCode.LowerSide;
            }

            double topPlateWidth = UnitsHelper.GetOutputInch(topFlangeWidth, pdSettings.SplicePl_WSize, "in");
            double bottomPlateWidth = UnitsHelper.GetOutputInch(bottomFlangeWidth, pdSettings.SplicePl_WSize, "in");
            // This is the web depth left between the root fillets: for example, 400 − (15 + 20) ×
            // 2 = 330.
            double webClearDepth = depth - (minFlangeThickness + rootRadius) * 2.0;
            // This is the clear flange width on one side of the web and its fillets: for example,
            // (200 − 10 − 2 × 20) / 2 = 75.
            double topClearWidth = (topPlateWidth - webThickness - 2.0 * rootRadius) / 2.0;
            double bottomClearWidth = (bottomPlateWidth - webThickness - 2.0 * rootRadius) / 2.0;
            // The design force is the connected plate's yield capacity scaled by the force factor:
            // for example, 200 × 15 × 355 × 1.0 = 1,065,000.
            double designForce = connWidth * connThickness * connFy * forceFactor;

            IEnumerable<IFastenerGrid> candidateGrids = pDInput.Model.FastenerGrids.Values.Where(g => g.ConnectionId == this.spliceParam.ConnectionId);
            // Among the grids of this connection, one that touches a splice plate is preferred;
            // otherwise the first grid is used.
            IFastenerGrid spliceGrid = candidateGrids.FirstOrDefault(g => g.GetGridParts().Any(p => p.Plate.GetConnectionType() == ConnectionPartType.SplicePlate)) ?? candidateGrids.FirstOrDefault();
            if (spliceGrid == null)
            {
                return newSpliceData;
            }

            IPlate coverPlate = spliceGrid.GetGridParts().Select(p => p.Plate).FirstOrDefault(plate => plate.GetConnectionType() == ConnectionPartType.CoverPlate);
            IPlate splicePlate = spliceGrid.GetGridParts().Select(p => p.Plate).FirstOrDefault(plate => plate.GetConnectionType() == ConnectionPartType.SplicePlate);
            IPlate otherPlate = spliceGrid.GetGridParts().Select(p => p.Plate).FirstOrDefault(plate => plate != coverPlate && plate != splicePlate);

            // The plates are passed to the capacity calculation in this order: cover plate, other
            // plate, splice plate, skipping any that are missing.
            List<IPlate> plates = new List<IPlate>();
            if (coverPlate != null)
            {
                plates.Add(coverPlate);
            }

            if (otherPlate != null)
            {
                plates.Add(otherPlate);
            }

            if (splicePlate != null)
            {
                plates.Add(splicePlate);
            }

            IPlate[] gridPlates = plates.ToArray();
            IFastening gridFastening = spliceGrid.Parent as IFastening;
            // This is a reference comparison; sizing goes on only if the chosen grid belongs to
            // this splice's own fastening.
            if (this.spliceParam.GetFasteningParamValue() != gridFastening)
            {
                return newSpliceData;
            }

            double boltCapacity = FasteningCalculator.ComputeCleatCapacity(gridFastening, pdSettings, false, gridPlates).Item2;
            // boltCount stays fractional and is rounded up only when rows and columns are derived.
            double boltCount = designForce / boltCapacity;
            (double, double, double, double) spacing = FasteningCalculator.ComputeSpacingValues(this.spliceParam.GetFasteningParamValue().GetConnectorProperties().GetBoltDiameter(), pdSettings);
            // From the spacing tuple, the first value is the end edge distance, the second the
            // transverse edge distance and the third the pitch; the fourth feeds the gauge.
            double edge = spacing.Item1;
            double edgeTransverse = spacing.Item2;
            double pitch = spacing.Item3;
            // The gauge is measured from the web centre, so half the web thickness is added before
            // the gauge-size setting is applied.
            double gauge = UnitsHelper.GetOutputInch(spacing.Item4 + webThickness / 2.0, pdSettings.GaugeSize / 2.0, "in");

            // Outer plates span the whole width minus two edge distances and a central gap (the
            // smaller of twice the gauge and the pitch), and the result is halved for one side.
            double topOuterWidth = (topPlateWidth - 2.0 * edgeTransverse - Math.Min(2.0 * gauge, pitch)) / 2.0;
            double topInnerWidth = topClearWidth - 2.0 * edgeTransverse;
            double bottomOuterWidth = (bottomPlateWidth - 2.0 * edgeTransverse - Math.Min(2.0 * gauge, pitch)) / 2.0;
            double bottomInnerWidth = bottomClearWidth - 2.0 * edgeTransverse;
            double topBoltWidth = newSpliceData.InnerPlates ? topInnerWidth : topOuterWidth;
            double bottomBoltWidth = newSpliceData.InnerPlates ? bottomInnerWidth : bottomOuterWidth;
            double webBoltDepth = webClearDepth - 2.0 * edge;

            // Bolt lines across a width are floor(width / pitch) + 1: for example, floor(100 / 70)
            // + 1 = 2. A width near zero gives no lines.
            double topLines = topBoltWidth.IsEqual(0.0, 1e-10) ? 0 : (int)Math.Floor(topBoltWidth / pitch) + 1;
            double bottomLines = bottomBoltWidth.IsEqual(0.0, 1e-10) ? 0 : (int)Math.Floor(bottomBoltWidth / pitch) + 1;
            double webLines = webBoltDepth.IsEqual(0.0, 1e-10) ? 0 : (int)Math.Floor(webBoltDepth / pitch) + 1;

            // Flange bolts are split over lines on both sides of the web. With 7.3 bolts and 2
            // lines, rows = ceil(7.3 / 4) = 2; with no lines, rows = ceil(7.3 / 2) = 4.
            double topRows = topLines.IsZero(1e-09) ? Math.Ceiling(boltCount / 2.0) : Math.Ceiling(boltCount / (topLines * 2.0));
            double bottomRows = bottomLines.IsZero(1e-09) ? Math.Ceiling(boltCount / 2.0) : Math.Ceiling(boltCount / (bottomLines * 2.0));
            double webRows = webLines.IsZero(1e-09) ? Math.Ceiling(boltCount) : Math.Ceiling(boltCount / webLines);
            double topLineCount = topLines.IsZero(1e-09) ? 2.0 : topLines * 2.0;
            double bottomLineCount = bottomLines.IsZero(1e-09) ? 2.0 : bottomLines * 2.0;
            // Web columns come from the rows: with 7.3 bolts and 4 lines, rows = ceil(1.825) = 2
            // and columns = ceil(7.3 / 2) = 4.
            double webColumns = Math.Ceiling(boltCount / webRows);

            // Length is the pitches between rows plus one edge, plus the smaller of edge and half
            // a pitch: for example, 70 + 40 + 35 = 145.
            double topLength = (topRows - 1.0) * pitch + edge + Math.Min(edge, pitch / 2.0);
            double bottomLength = (bottomRows - 1.0) * pitch + edge + Math.Min(edge, pitch / 2.0);
            double webLength = (webRows - 1.0) * pitch + edge + Math.Min(edge, pitch / 2.0);
            // Web plate width is the pitches between columns plus an edge on each side: for
            // example, 3 × 70 + 2 × 40 = 290.
            double webPlateWidth = (webColumns - 1.0) * pitch + 2.0 * edge;

            double topOffset = topFlangeWidth - topPlateWidth;
            double bottomOffset = bottomFlangeWidth - bottomPlateWidth;
            // The negative half-difference centres the web plate on the web width.
            double webOffset = -(webWidth - webPlateWidth) / 2.0;

            // Connected thickness, halved when two inner plates share the load, is scaled by the
            // ratio of tensile strengths: for example, 20 × 510 / 430 ≈ 23.7.
            double equivalentThickness = (newSpliceData.InnerPlates ? connThickness / 2.0 : connThickness) * connFu / fu;
            // The required thickness is the force over width times fy, divided by two for inner
            // plates; the smaller of this value and the equivalent thickness is then taken.
            double topRequired = newSpliceData.InnerPlates ? designForce / (topPlateWidth * fy * 2.0) : designForce / (topPlateWidth * fy);
            double topThickness = UnitsHelper.GetOutputInch(Math.Min(topRequired, equivalentThickness), pdSettings.SplicePl_TSize, "in");
            double bottomRequired = newSpliceData.InnerPlates ? designForce / (bottomPlateWidth * fy * 2.0) : designForce / (bottomPlateWidth * fy);
            double bottomThickness = UnitsHelper.GetOutputInch(Math.Min(bottomRequired, equivalentThickness), pdSettings.SplicePl_TSize, "in");
            double webRequired = newSpliceData.InnerPlates ? designForce / (webPlateWidth * fy * 2.0) : designForce / (webPlateWidth * fy);
            double webThicknessRequired = UnitsHelper.GetOutputInch(Math.Min(webRequired, equivalentThickness), pdSettings.SplicePl_TSize, "in");

            // Only the branch matching the connected plate's type overwrites the defaults; for any
            // other type they stay as written by CalculateInitDesignEquations.
            if (this.connectedPlate.GetConnectionType() == ConnectionPartType.FlangeTop)
            {
                newSpliceData.Length1 = topLength;
                newSpliceData.Length2 = topLength;
                newSpliceData.Offset1 = topOffset;
                newSpliceData.Offset2 = topOffset;
                newSpliceData.WebClearance = rootRadius;
                newSpliceData.Thickness = topThickness;
                newSpliceData.InnerThickness = topThickness;
            }
            else if (this.connectedPlate.GetConnectionType() == ConnectionPartType.FlangeBottom)
            {
                newSpliceData.Length1 = bottomLength;
                newSpliceData.Length2 = bottomLength;
                newSpliceData.Offset1 = bottomOffset;
                newSpliceData.Offset2 = bottomOffset;
                newSpliceData.WebClearance = rootRadius;
                newSpliceData.Thickness = bottomThickness;
                newSpliceData.InnerThickness = bottomThickness;
            }
            else if (this.connectedPlate.GetConnectionType() == ConnectionPartType.Web)
            {
                newSpliceData.Length1 = webLength;
                newSpliceData.Length2 = webLength;
                newSpliceData.Offset1 = webOffset;
                newSpliceData.Offset2 = webOffset;
                newSpliceData.WebClearance = 0;
                newSpliceData.Thickness = webThicknessRequired;
                newSpliceData.InnerThickness = webThicknessRequired;
            }

            // Each list holds value and repeat-count pairs: an outer bolt position followed by
            // steps toward the centre.
            List<ValueCount> transversePositive = new List<ValueCount>();
            List<ValueCount> transverseNegative = new List<ValueCount>();
            List<ValueCount> defaultPositions = new List<ValueCount>();
            defaultPositions.Add(new ValueCount(0.0, 1));

            if (this.connectedPlate.GetConnectionType() == ConnectionPartType.FlangeTop)
            {
                // With no lines, one bolt sits at a quarter of the flange width on each side.
                if (topLines.IsZero(1e-09))
                {
                    transversePositive.Add(topFlangeWidth / 4.0, 1);
                    transverseNegative.Add(-topFlangeWidth / 4.0, 1);
                }
                else
                {
                    // For example, with a 200 plate, a 30 transverse edge and 2 lines per side,
                    // the positive side starts at 70 and then steps −pitch once; the negative side
                    // mirrors it.
                    transversePositive.Add(topPlateWidth / 2.0 - edgeTransverse, 1);
                    transversePositive.Add(-pitch, (int)(topLineCount / 2.0) - 1);
                    transverseNegative.Add(-(topPlateWidth / 2.0 - edgeTransverse), 1);
                    transverseNegative.Add(pitch, (int)(topLineCount / 2.0) - 1);
                }
            }
            else if (this.connectedPlate.GetConnectionType() == ConnectionPartType.FlangeBottom)
            {
                if (bottomLines.IsZero(1e-09))
                {
                    transversePositive.Add(bottomFlangeWidth / 4.0, 1);
                    transverseNegative.Add(-bottomFlangeWidth / 4.0, 1);
                }
                else
                {
                    transversePositive.Add(bottomPlateWidth / 2.0 - edgeTransverse, 1);
                    transversePositive.Add(-pitch, (int)(bottomLineCount / 2.0) - 1);
                    transverseNegative.Add(-(bottomPlateWidth / 2.0 - edgeTransverse), 1);
                    transverseNegative.Add(pitch, (int)(bottomLineCount / 2.0) - 1);
                }
            }
            else if (this.connectedPlate.GetConnectionType() == ConnectionPartType.Web)
            {
                if (webLines.IsZero(1e-09))
                {
                    transversePositive.Add(0.0, 1);
                }
                else
                {
                    // For example, with a 290 plate, a 40 edge, a 70 pitch and 4 columns, the
                    // bolts fall at 105, 35, −35 and −105.
                    transversePositive.Add(webPlateWidth / 2.0 - edge, 1);
                    transversePositive.Add(-pitch, (int)(webColumns - 1.0));
                }
            }

            NumberGroups transverseGroups = new NumberGroups();
            // A connected plate that is neither a flange nor the web leaves both lists empty, and
            // the grid falls back to a single position at zero.
            if (transversePositive.Count == 0 && transverseNegative.Count == 0)
            {
                transverseGroups.Add(defaultPositions);
            }
            else
            {
                if (transversePositive.Count > 0)
                {
                    transverseGroups.Add(transversePositive);
                }

                if (transverseNegative.Count > 0)
                {
                    transverseGroups.Add(transverseNegative);
                }
            }

            List<ValueCount> longitudinal = new List<ValueCount>();
            if (this.connectedPlate.GetConnectionType() == ConnectionPartType.FlangeTop)
            {
                // Rows start one edge distance in and then repeat every pitch, once for each
                // remaining row.
                longitudinal.Add(edge, 1);
                longitudinal.Add(pitch, (int)(topRows - 1.0));
            }
            else if (this.connectedPlate.GetConnectionType() == ConnectionPartType.FlangeBottom)
            {
                longitudinal.Add(edge, 1);
                longitudinal.Add(pitch, (int)(bottomRows - 1.0));
            }
            else if (this.connectedPlate.GetConnectionType() == ConnectionPartType.Web)
            {
                longitudinal.Add(edge, 1);
                longitudinal.Add(pitch, (int)(webRows - 1.0));
            }

            NumberGroups longitudinalGroups = new NumberGroups();
            if (longitudinal.Count == 0)
            {
                longitudinalGroups.Add(defaultPositions);
            }
            else
            {
                longitudinalGroups.Add(longitudinal);
            }

            // The bolt grid is written only when sizing reaches this point; an earlier return
            // keeps the previous positions.
            newSpliceData.BoltGrid.Transverse = transverseGroups;
            newSpliceData.BoltGrid.Longitudinal = longitudinalGroups;
            return newSpliceData;
        }
    }
}
