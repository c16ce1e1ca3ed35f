/*
 * Runs the Eurocode 2 tabulated fire check for slab cross-sections and records the outcome in the
 * section's result. CalculateSlabResistance gathers the section height, the concrete properties
 * and the bar covers. It then calls DetermineResistanceCase to choose which rate tables from
 * ResistanceRates supply the required thickness and axis distances. The required values are
 * adjusted, rounded to millimetres and added as table rows, and code checks are recorded as
 * non-conformities. GetReinforcementAngles separately collects the distinct layer directions of
 * the longitudinal reinforcement groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using FrResistanceType = GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using FireResistance;
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
    {
        /// <summary>
        /// Maps the member's slab data to a table case; the out flag reports simply supported
        /// storage for two-way and one-way slabs and stays false for cantilevers.
        /// </summary>
        private ResistanceCase DetermineResistanceCase(FireResistanceContext resSection, out bool isSimplySupported)
        {
            // Set first so that every return path, including the cantilever one, leaves the flag
            // defined.
            isSimplySupported = false;
            var slabData = resSection.MemberData2?.SlabData;
            // A two-way system takes priority, so a two-way slab stored as a cantilever is still
            // handled as TwoWaySlab.
            if (slabData?.System == StaticSystem.TwoWay)
            {
                isSimplySupported = slabData?.Method == StorageMethod.SimplySupported;
                return ResistanceCase.TwoWaySlab;
            }

            if (slabData?.Method == StorageMethod.Cantilever)
            {
                return ResistanceCase.Cantilever;
            }

            // When no slab data is present, every comparison here is false, so the result is a
            // one-way slab that is not simply supported.
            isSimplySupported = slabData?.Method == StorageMethod.SimplySupported;
            return ResistanceCase.OneWaySlab;
        }

        /// <summary>
        /// Fills resSection.Result.TableMethod.TableMethodSlab with the required-versus-actual rows
        /// for height and axis distances, and adds non-conformities to the section result. With
        /// fcStep 3 it stops after recording the high-strength-concrete issue, so no table rows are
        /// added.
        /// </summary>
        private void CalculateSlabResistance(FireResistanceContext resSection)
        {
            // The result must exist before TableMethod is read or created on it, and any existing
            // slab table is replaced on each call.
            this.CreateResult(resSection);
            if (resSection.Result.TableMethod == null)
            {
                resSection.Result.TableMethod = (IResFireResistanceTableEC2)new ResFireResistanceTableEC2();
            }

            resSection.Result.TableMethod.TableMethodSlab = new ResFireResistanceTableSlabEC2();

            // create one region with all polygons of concrete component
            var region = resSection.Section.Items.OfType<ICssPolygonCompModel>().Select(r => r.Region).ToList();
            // At least one polygon concrete component is required; the union of all their bounding
            // boxes gives the overall depth used as hc.
            var rect = region[0].Outline.Bounds;
            for (int i = 1; i < region.Count; i++)
            {
                rect.Union(region[i].Outline.Bounds);
            }

            // Stays true only when every concrete component has silica aggregate; one other
            // aggregate type clears it.
            bool loSilikatoveCele = true;
            // The highest strength band across all components wins. For example, Fck values of 60
            // MPa and 75 MPa give bands 1 and 2, so fcStep ends at 2.
            int fcStep = 0;
            foreach (var section in resSection.Section.Items.OfType<ICssPolygonCompModel>())
            {
                var concrete = section.StressStrainDiagram.Material as IMatConcreteECEN;
                if (concrete.AggregateType != ConcAggregateType.SILICA)
                    loSilikatoveCele = false;
                if ((concrete.Fck).IsGreaterOrEqual(90e6))
                {
                    fcStep = Math.Max(fcStep, 3);
                }
                else if ((concrete.Fck).IsGreaterOrEqual(70e6))
                {
                    fcStep = Math.Max(fcStep, 2);
                }
                else if ((concrete.Fck).IsGreaterOrEqual(55e6))
                {
                    fcStep = Math.Max(fcStep, 1);
                }
            }

            // Band 3 (Fck of at least 90 MPa) is not handled by the tables, so the method returns
            // with only this issue recorded.
            if (fcStep > 2)
            {
                var issue = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteHSC).GUID);
                var nonConformity = issue.GetNonConformity();
                resSection.Result.NonConformityInSection.AddNonConformity(nonConformity);
                return;
            }

            // The issue is added, but calculation continues, and the 0.9 factor on hsk is applied
            // further down.
            if (loSilikatoveCele)
            {
                var issue = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteLimeStone).GUID);
                var nonConformity = issue.GetNonConformity();
                resSection.Result.NonConformityInSection.AddNonConformity(nonConformity);
            }

            // Stays NaN for bands 0 and 3, so the later strength adjustment of hsk is skipped in
            // those cases.
            double fcT = Double.NaN;
            if (fcStep > 0)
            {
                var FC = MySetup.F_NA_6_4_2_1;
                switch (fcStep)
                {
                    case 1:
                        fcT = FC.Value1;
                        break;
                    case 2:
                        fcT = FC.Value2;
                        break;
                }
            }

            // hc is the actual slab thickness that is compared with the required hsk; for two-way
            // and one-way cases the extra floor depth is added later.
            var hc = rect.Height;
            var hsk = Double.NaN;

            var section1 = resSection.MemberData2;
            // With no member data, both spans are 0, and the ratio computed from them further down
            // is not a finite number.
            double lx = section1?.SlabData.Lx ?? 0;
            double ly = section1?.SlabData.Ly ?? 0;

            var botDatas = new BarSideResult();
            var topDatas = new BarSideResult();

            double
                h_prip =
                    section1?.FireResistanceData.FloorDepth ?? 0; // additional height for fire resistance

            // For the REIxx_503 types, the floor depth is ignored and only the bare section height
            // counts.
            switch (resSection.Result.FireResistanceType)
            {
                case FrResistanceType.REI30_503:
                case FrResistanceType.REI60_503:
                case FrResistanceType.REI90_503:
                case FrResistanceType.REI120_503:
                case FrResistanceType.REI180_503:
                case FrResistanceType.REI240_503:
                    h_prip = 0;
                    break;
            }

            #region reinforcement

            // longitudinal reinforcement
            double As = 0;
            // Accumulates the sum of As times axis distance, so that the average cover is the
            // area-weighted mean. For example, 1e-4 m² at 0.03 m and 2e-4 m² at 0.04 m give 1.1e-5
            // / 3e-4 ≈ 0.0367 m.
            double diamSumAGks = 0;
            foreach (var rein in
                CssModelReinforcementOperations.Selection<IReinforcementComponent>(
                    resSection.Section, null))
            {
                var bar = rein;
                var position = bar.CenterPoint;
                if (position.Y.IsLesser(0))
                {
                    // The axis distance is the cover plus half the diameter; only bars with a
                    // negative Y position are collected into the bottom data.
                    double k_osy_even = bar.Cover + bar.Diameter / 2;
                    botDatas.BarCount++;
                    botDatas.MinCover = double.IsNaN(botDatas.MinCover)
                        ? k_osy_even
                        : Math.Min(botDatas.MinCover, k_osy_even);

                    diamSumAGks += (bar.As) * k_osy_even;
                    As += (bar.As);
                }
            }

            // The tolerance test avoids dividing by a zero total area; when no bars qualify,
            // AverageCover keeps its default.
            if (!As.IsZero(1e-9))
            {
                botDatas.AverageCover = (diamSumAGks) / (As);
            }

            As = 0;
            diamSumAGks = 0;
            // Set to true once any tendon's material is mesh, wire or strand; it later raises the
            // top offset from 10 mm to 15 mm.
            bool isPrestressed = false;
            foreach (var tendon in
                    CssModelReinforcementOperations.Selection<ITendonComponent>(resSection.Section, null))
            {
                // Once one tendon qualifies, the material of later tendons is not inspected.
                if (!isPrestressed)
                {
                    var mat = tendon.StressStrainDiagram.Material as IMatPrestressSteelECEN;
                    isPrestressed = mat.Type == PrestressSteelType.WELDED_WIRE_MESH_CLASS_A ||
                                  mat.Type == PrestressSteelType.WELDED_WIRE_MESH_CLASS_B ||
                                  mat.Type == PrestressSteelType.WIRE ||
                                  mat.Type == PrestressSteelType.STRAND;
                }

                var bar = tendon;
                var position = bar.CenterPoint;
                // Tendons use the same negative-Y filter as the bars, but their counts and covers
                // go into topDatas.
                if (position.Y.IsLesser(0))
                {
                    double k_osy_even = bar.Cover + bar.Diameter / 2;
                    topDatas.BarCount++;
                    topDatas.MinCover = double.IsNaN(topDatas.MinCover)
                        ? k_osy_even
                        : Math.Min(topDatas.MinCover, k_osy_even);

                    diamSumAGks += (bar.As) * k_osy_even;
                    As += (bar.As);
                }
            }

            if (!As.IsZero(1e-9))
            {
                topDatas.AverageCover = diamSumAGks / As;
            }

            #endregion

            // The ratio is always the longer span over the shorter, so it is at least 1. For
            // example, lx=6 and ly=4 give 6/4 = 1.5, the same as lx=4 and ly=6.
            var s_lx_ly = ly / lx;
            if (ly.IsLesser(lx))
            {
                s_lx_ly = lx / ly;
            }

            var caseType = DetermineResistanceCase(resSection, out bool isSimplySupported);                                                      // calculate fire resistance type

            // Two-way slabs always use 0.10, so they never take the alternate cantilever rates;
            // other cases use 0.2 only for 20 percent redistribution.
            double tmpPosun = 0.10;
            if (caseType != ResistanceCase.TwoWaySlab)
            {
                tmpPosun = ((section1?.SlabData.Redistribution == Redistribution.PERCENT_20) ? 0.2 : 0.1);
            }

            // The accidental fire forces are copied into the result for reporting only; the
            // thickness and distance requirements below do not use them.
            var envRes = resSection.Combination.InternalForcesSlab.GetInternalForces(CombinationType.AccidentalFire, LoadType.Other);
            resSection.Result.TableMethod.TableMethodSlab.n_edy_fi = envRes.Nx;
            resSection.Result.TableMethod.TableMethodSlab.n_edz_fi = envRes.Ny;
            resSection.Result.TableMethod.TableMethodSlab.m_edy_fi = envRes.Mx;
            resSection.Result.TableMethod.TableMethodSlab.m_edz_fi = envRes.My;

            // A span ratio above 2 on a slab that is not simply supported and not a cantilever is
            // treated as simply supported for the tables, and the ratio issue is recorded.
            if (s_lx_ly.IsGreater(2) && isSimplySupported == false && caseType != ResistanceCase.Cantilever)
            {
                isSimplySupported = true;
                var issue = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceSlabLylxRatio).GUID);
                var nonConformity = issue.GetNonConformity();
                resSection.Result.NonConformityInSection.AddNonConformity(nonConformity);
            }

            #region výběr tabulek
            // Each case sets hsk, SideDistance and AxisDistance. AxisDistance is always read from
            // the REI30_503 row, while SideDistance uses the requested fire type.
            switch (caseType)
            {
                case ResistanceCase.TwoWaySlab:        // 2 way slab

                    hc += h_prip;
                    // Two-way slabs pass the actual support flag and span ratio to GetFactor.
                    hsk = ResistanceRates.GetCoefficient(resSection.Result.FireResistanceType);

                    botDatas.SideDistance = topDatas.SideDistance = ResistanceRates.GetFactor(resSection.Result.FireResistanceType, isSimplySupported, s_lx_ly);
                    botDatas.AxisDistance = topDatas.AxisDistance = ResistanceRates.GetFactor(FrResistanceType.REI30_503, isSimplySupported, s_lx_ly);
                    break;

                case ResistanceCase.OneWaySlab:                                                                    // 1 way slab 

                    hc += h_prip;
                    hsk = ResistanceRates.GetCoefficient(resSection.Result.FireResistanceType);

                    // With 10 percent redistribution (0.1 ≤ 0.15), a one-way slab is looked up as
                    // simply supported with ratio 1.0, whatever its real support and spans.
                    if (tmpPosun.IsLesserOrEqual(0.15))
                    {
                        botDatas.SideDistance = topDatas.SideDistance = ResistanceRates.GetFactor(resSection.Result.FireResistanceType, true, 1.0);
                        botDatas.AxisDistance = topDatas.AxisDistance = ResistanceRates.GetFactor(FrResistanceType.REI30_503, true, 1.0);
                    }
                    else
                    {
                        botDatas.SideDistance = topDatas.SideDistance = ResistanceRates.GetFactor(resSection.Result.FireResistanceType, isSimplySupported, s_lx_ly);
                        botDatas.AxisDistance = topDatas.AxisDistance = ResistanceRates.GetFactor(FrResistanceType.REI30_503, isSimplySupported, s_lx_ly);
                    }

                    break;

                case ResistanceCase.Cantilever:

                    // For cantilevers, 0.1 selects the base rates and 0.2 selects the alternate
                    // rates; Item1 is the thickness and Item2 is the distance.
                    if (tmpPosun.IsLesserOrEqual(0.15))
                    {
                        var dataBot = ResistanceRates.GetBaseRates(resSection.Result.FireResistanceType);
                        hsk = dataBot.Item1;
                        botDatas.SideDistance = topDatas.SideDistance = dataBot.Item2;

                        var dataTop = ResistanceRates.GetBaseRates(FrResistanceType.REI30_503);
                        // The AxisDistance value comes from the REI30_503 row, as in the other
                        // cases.
                        botDatas.AxisDistance = topDatas.AxisDistance = dataTop.Item2;
                    }
                    else
                    {
                        var dataBot = ResistanceRates.GetAlternateRates(resSection.Result.FireResistanceType);
                        hsk = dataBot.Item1;
                        botDatas.SideDistance = topDatas.SideDistance = dataBot.Item2;

                        var dataTop = ResistanceRates.GetAlternateRates(FrResistanceType.REI30_503);
                        botDatas.AxisDistance = topDatas.AxisDistance = dataTop.Item2;
                    }
                    break;
            }

            #endregion

            // The silica flag reduces the required thickness by 10 percent. For example, 0.100 m
            // becomes 0.090 m.
            if (loSilikatoveCele)
                hsk *= 0.9;

            if (!double.IsNaN(fcT)) // add because of concrete class
            {
                // Adds (fcT − 1) times the bottom side distance. For example, fcT=1.1 and
                // SideDistance=0.02 add 0.002 m.
                hsk += 1.0 * (fcT - 1.0) * botDatas.SideDistance;
            }

            // These lines replace the top values set in the switch: top distances are always the
            // bottom ones plus 15 mm (prestressed) or 10 mm, taken before rounding.
            topDatas.SideDistance = botDatas.SideDistance + (isPrestressed ? 0.015 : 0.010);
            topDatas.AxisDistance = botDatas.AxisDistance + (isPrestressed ? 0.015 : 0.010);
            // Rounding happens after every adjustment, so the stored rows hold millimetre values.
            hsk = RoundMilimiter(hsk);
            botDatas.AxisDistance = RoundMilimiter(botDatas.AxisDistance);
            botDatas.SideDistance = RoundMilimiter(botDatas.SideDistance);
            topDatas.AxisDistance = RoundMilimiter(topDatas.AxisDistance);
            topDatas.SideDistance = RoundMilimiter(topDatas.SideDistance);

            // The height row is always added, comparing the actual hc with the required hsk.
            resSection.Result.TableMethod.TableMethodSlab.Values.Add(
            new FireResistanceTableValue(TableValueType.H, hc, hsk, 1.0, true)                // height, hsk

            );
            // The bottom row is added when there are bottom bars, and also when neither side has
            // bars, so a slab with no reinforcement still gets a distance row.
            if (botDatas.HasBars || (!botDatas.HasBars && !topDatas.HasBars))
            {
                resSection.Result.TableMethod.TableMethodSlab.Values.Add(
                   new FireResistanceTableValue(TableValueType.BOTTOM, botDatas.Position, botDatas.AdjustedValue, 1.0, true)        // distance bottom
                );
            }

            if (topDatas.HasBars)
            {
                resSection.Result.TableMethod.TableMethodSlab.Values.Add(
                    new FireResistanceTableValue(TableValueType.TOP, topDatas.Position, topDatas.AdjustedValue, 1.0, true)             // distance top
                );
            }

            if (botDatas.HasMeanDistance)
            {
                resSection.Result.TableMethod.TableMethodSlab.Values.Add(
                new FireResistanceTableValue(TableValueType.BOTTOM_WIDTH, botDatas.AverageCover, botDatas.SideDistance,
                    1.0, true)      // width and depth from reinforcement (bottom)

                );
            }

            if (topDatas.HasMeanDistance)
            {
                resSection.Result.TableMethod.TableMethodSlab.Values.Add(
                new FireResistanceTableValue(TableValueType.TOP_WIDTH, topDatas.AverageCover, topDatas.SideDistance, 1.0,
                    true)  // width and depth from reinforcement (top)
                );
            }

            // validation
            if (topDatas.BarCount > 0)
            {
                // This issue is raised whenever any tendon fell within the negative-Y filter.
                var issue =
                    MySetup.NonConformity.GetNonConformityIssue(
                        typeof(FireResistancePrestressedReinforcementDistance).GUID);
                var nonConformity = issue.GetNonConformity();
                resSection.Result.NonConformityInSection.AddNonConformity(nonConformity);
            }

            // check maximum distance between reinforcement bars
            double dist_b_max = double.NaN;
            // Uses the same side selection as the rows above; when both sides have bars, the
            // smaller Position is kept.
            if (botDatas.HasBars || (!botDatas.HasBars && !topDatas.HasBars))
            {
                dist_b_max = botDatas.Position;
            }

            if (topDatas.HasBars)
            {
                if (double.IsNaN(dist_b_max))
                {
                    dist_b_max = topDatas.Position;
                }
                else
                {
                    dist_b_max = Math.Min(dist_b_max, topDatas.Position);
                }
            }

            // A value above 0.07 m (70 mm) beyond a 1e-6 tolerance records the maximum-distance
            // issue; NaN means no side qualified.
            if (!double.IsNaN(dist_b_max) && dist_b_max.IsGreater(0.07, 1e-6))
            {
                var issue = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceMaxDist70).GUID);
                var nonConformity = issue.GetNonConformity();
                resSection.Result.NonConformityInSection.AddNonConformity(nonConformity);
            }

            // The table-method issue is recorded on every run that gets past the high-strength
            // early return.
            var issueTable = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceTableMethod).GUID);
            var nonConformityTable = issueTable.GetNonConformity();
            resSection.Result.NonConformityInSection.AddNonConformity(nonConformityTable);
        }

        /// <summary>
        /// Returns each distinct layer angle of the bar groups, normalised into [0, π). Groups that
        /// are not IReinfBarsGroupUniformTwoWaySlab contribute 0.
        /// </summary>
        private IList<double> GetReinforcementAngles(IReinforcedSection reinfSection)
        {
            IList<double> list = new List<double>();
            foreach (IReinfBarsGroupBase reinfBarsGroupBase in
                    reinfSection.LongReinf.Groups.Where(reinfBarsGroupX => reinfBarsGroupX is IReinfBarsGroupBase))
            {
                double twoYieldStress;
                if (!(reinfBarsGroupBase is IReinfBarsGroupUniformTwoWaySlab))
                {
                    twoYieldStress = 0.0;
                }
                else
                {
                    twoYieldStress = ((IReinfBarsGroupUniformTwoWaySlab)reinfBarsGroupBase).GetLayerAngle();
                }

                // Negative angles are shifted by π, so opposite directions are treated as the
                // same; for example, −π/4 becomes 3π/4.
                double projAngle = twoYieldStress;
                if (projAngle.IsLesser(0.0))
                {
                    projAngle += Math.PI;
                }

                // Duplicates are found by exact equality, so angles that differ only by
                // floating-point noise are kept as separate entries.
                if (list.Count(layerAngle => layerAngle.Equals(projAngle)) == 0)
                {
                    list.Add(projAngle);
                }
            }

            return list;
        }
    }
}
