/*
 * Checks how longitudinal reinforcement bars are spaced and laid out in slab layers, for Eurocode
 * 2 detailing. GetLayerAngles and SumLayerBarArea read the section's longitudinal bar groups to
 * find the distinct layer directions and the bar area on one slab face. CheckMinLongReinfDistance2
 * works out the clear distance between every pair of longitudinal bars and finds the smallest one.
 * It compares that value with the minimum spacing from MySetup and writes the results, flags and
 * any non-conformities into context.Detailing.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Check basic parameters for ULS
    /// </summary>
    public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
    {
        /// <summary>
        /// Obtains the distinct angles of uniform slab longitudinal reinforcement layers in a reinforced section
        /// </summary>
        /// <param name="oReinforcedSection"></param>
        /// <returns></returns>
        private IList<double> GetLayerAngles(IReinforcedSection oReinforcedSection)
        {
            IList<double> angles = new List<double>();

            // Only groups implementing IReinfBarsGroupUniformSlab are considered; each is then
            // read through the two-way slab interface to get its layer angle.
            foreach (IReinfBarsGroupBase oGroup in oReinforcedSection.LongReinf.Groups.Where(x => (x as IReinfBarsGroupUniformSlab != null)))
            {
                double layerAngle = (oGroup as IReinfBarsGroupUniformTwoWaySlab).GetLayerAngle();
                // Negative angles are shifted by π, so a direction and its opposite count as one
                // layer, e.g. -π/4 becomes 3π/4.
                if (Extension.IsLesser(layerAngle, 0.0, 1e-10)) layerAngle += Math.PI;

                // An angle is added only if no stored angle matches it within 1e-10, so the list
                // keeps the first-seen order without duplicates.
                if (angles.Count(x => Extension.IsEqual(x, layerAngle, 1e-10)) == 0) angles.Add(layerAngle);
            }
            return angles;
        }

        /// <summary>
        /// Calculates the area of longitudinal reinforcing steel in the given slab layer of the cross section
        /// </summary>
        /// <param name="oReinforcedSection"></param>
        /// <param name="XReinf"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        private double SumLayerBarArea(IReinforcedSection oReinforcedSection, ReinforcementAttribute XReinf, SlabReinfLayer layer)
        {
            if (oReinforcedSection == null || oReinforcedSection.LongReinf == null) return 0;

            double ratio = 0;
            // The value summed is bar area, despite the variable's name.
            foreach (IReinfBarsGroupBase oGroup in oReinforcedSection.LongReinf.Groups.Where(x => x.ReinforcementAttribute == XReinf))
            {
                // Groups with one bar or none are skipped, and the first bar stands in for the
                // whole group's area and position.
                if (oGroup.Bars.Count > 1)
                {
                    // Face is chosen by the sign of the first bar's Y: Y > 0 counts as Bottom, Y
                    // <= 0 as Top.
                    if ((Extension.IsGreater(oGroup.Bars[0].CentrePoint.Y, 0.0, 1e-10) && layer == SlabReinfLayer.Bottom) ||
                        (Extension.IsLesserOrEqual(oGroup.Bars[0].CentrePoint.Y, 0.0, 1e-10) && layer == SlabReinfLayer.Top))
                    {
                        // Area is the single bar area times the slab bar count, e.g. As 0.0001
                        // with NumBarsSlab 5 adds 0.0005.
                        ratio += oGroup.Bars[0].As * (oGroup as IReinfBarsGroupUniformTwoWaySlab).NumBarsSlab;
                    }
                }
            }
            return ratio;
        }

        #region Ec2

        /// <summary>
        /// Checks the minimal clear distance between longitudinal reinforcement bars.
        /// </summary>
        /// <param name="context"></param>
        private void CheckMinLongReinfDistance2(DetailingContext context)
        {
            // The check runs only when LongReinfSpacing is requested in Flags2.
            if ((context.Flags2 & DetailingType.LongReinfSpacing) == 0) return;


            #region retrieve longitudinal reinforcement bars
            List<IBarComponent> LongReinfRods = CssModelReinforcementOperations.Selection<IReinforcementComponent>(context.Section, new BarSettings(ReinforcementAttribute.Longitudinal)).Cast<IBarComponent>().ToList();
            #endregion retrieve longitudinal reinforcement bars



            #region Calculate distance
            // Each bar maps to its clear distances to every other bar; each pair is computed once
            // (j > i) and appended to both bars' lists.
            IDictionary<IBarComponent, IList<double>> distancesByBar = new Dictionary<IBarComponent, IList<double>>();
            for (int i = 0; i < LongReinfRods.Count; i++)
            {
                IBarComponent Bar_A = LongReinfRods[i];
                IList<double> distA;
                if (!distancesByBar.TryGetValue(Bar_A, out distA))
                {
                    distA = new List<double>();
                    distancesByBar.Add(Bar_A, distA);
                }
                for (int j = i + 1; j < LongReinfRods.Count; j++)
                {
                    IBarComponent Bar_B = LongReinfRods[j];
                    IList<double> distB;
                    if (!distancesByBar.TryGetValue(Bar_B, out distB))
                    {
                        distB = new List<double>();
                        distancesByBar.Add(Bar_B, distB);
                    }
                    double dist = (Bar_B.CenterPoint - Bar_A.CenterPoint).Length;
                    // Clear distance is centre distance minus both radii, e.g. centres 50 apart
                    // with diameters 16 and 20 give 50 - 8 - 10 = 32; a negative value means the
                    // bars overlap.
                    dist = dist - Bar_B.Diameter / 2 - Bar_A.Diameter / 2;
                    distA.Add(dist);
                    distB.Add(dist);
                }
            }


            List<BarDistances> barDistances = new List<BarDistances>();

            foreach (KeyValuePair<IBarComponent, IList<double>> pair in distancesByBar)
            {
                // A section with a single bar leaves an empty list, which is skipped here.
                if (pair.Value.Count > 0)
                {
                    pair.Value.BubbleSort((x => x));
                    // After the ascending sort, index 0 is the nearest neighbour and index 1 the
                    // second nearest; with one entry both values are the same.
                    barDistances.Add(new BarDistances(pair.Key, pair.Value[0], pair.Value.Count > 1 ? pair.Value[1] : pair.Value[0]));
                }
            }

            // With no pairs, this default keeps a null bar, so the method returns at the next
            // guard without touching the detailing.
            BarDistances minFirstDist = new BarDistances(null, Double.PositiveInfinity, Double.PositiveInfinity);
            if (barDistances.Count > 0)
            {
                minFirstDist = barDistances.MinByOrDefault(x => x.MinDistance, 0.000001);
            }
            #endregion Calculate distance



            if (minFirstDist == null || minFirstDist.Bar == null) return;

            int k1 = 1;
            // The required minimum uses the diameter of the bar with the smallest clear distance,
            // the section's maximum stone size and k1 = 1.
            double? minRequiredDim = MySetup.NA_8_2_2_MinLongReinfDist(minFirstDist.Bar.Diameter, CssModelMaterialOperationsEC2.GetMaxStoneDiameter(context.Section), k1);

            // With no required value the check is abandoned before any flag or value is stored.
            if (!minRequiredDim.HasValue) return;

            double minstoneDist = minRequiredDim.Value;

            if ((context.Detailing.type & DetailingType.LongReinfSpacing) == 0)
            {
                context.Detailing.type = context.Detailing.type | DetailingType.LongReinfSpacing;
            }

            // Store check values.
            context.Detailing.MinLongReinfDistanceCheck = minstoneDist;
            if (Double.IsInfinity(minFirstDist.MinDistance))
            {
                context.Detailing.MinLongReinfDistance = double.NaN;
                // The flag was just set above, so XOR clears it again when no finite distance
                // exists.
                context.Detailing.type = context.Detailing.type ^ DetailingType.LongReinfSpacing;
                return;
            }

            context.Detailing.MinLongReinfDistance = minFirstDist.MinDistance;

            // Overlapping bars push the check value to the display maximum and raise the overlap
            // non-conformity instead of the spacing one.
            if (Extension.IsLesser(context.Detailing.MinLongReinfDistance, 0, 1e-10))
            {

                context.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;

                //Add warning!!
                context.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;

                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
                context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }
            else
            {
                // Otherwise the detailing object compares the stored distance with the stored
                // limit itself.
                if (!context.Detailing.CheckMinLongReinfDistanceCheckValue())
                {
                    //Add warning!!
                    INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfDistanceECEN).GUID).GetNonConformity();
                    context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);

                }
            }
        }

        #endregion
    }
}
