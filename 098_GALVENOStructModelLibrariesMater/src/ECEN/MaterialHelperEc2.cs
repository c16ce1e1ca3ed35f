/*
 * Copies Eurocode material properties between material objects of the same code edition, builds
 * temperature-dependent property curves for fire design, and blends or picks among such curves at
 * a given temperature. Each copy method sets its edition-specific fields and then calls a
 * MaterialHelper base copy for the shared fields. The curve builders evaluate a piecewise formula
 * at fixed centigrade temperatures and store X in system temperature units through Conversions.
 * The two Interpolate overloads and GetNearestTemperatureCurve2D work on curves that each carry a
 * Temperature. The list overload reads Y values through GetValue, a piecewise-linear lookup that
 * extrapolates past the ends.
 */
using GALVENO.Geometry2D;
using GALVENO.Mathematics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
    public class MaterialHelperEc2 : MaterialHelper
    {
        #region ECEN

        /// <summary>
        /// Copies concrete properties when both objects are EN2004 materials, or else when both are
        /// EN2023 materials. Any other pairing throws InvalidOperationException before the base
        /// properties are touched. The EN2004 path is tried first, so a pair implementing both
        /// editions is copied as EN2004 only.
        /// </summary>
        public static void CopyConcretePropertyMaterial(IMatConcreteECEN source, IMatConcreteECEN target)
        {
            // EC2-2004
            var concrete = source as IMatConcreteEN2004;
            var concreteEC2 = target as IMatConcreteEN2004;
            if (concrete != null && concreteEC2 != null)
            {
                concreteEC2.CalculateDependentValues = concrete.CalculateDependentValues;
                concreteEC2.Fck                      = concrete.Fck;
                concreteEC2.Ecm                      = concrete.Ecm;
                concreteEC2.Epsc1 = concrete.Epsc1;
                concreteEC2.Epsc2 = concrete.Epsc2;
                concreteEC2.Epsc3 = concrete.Epsc3;
                concreteEC2.Epscu1 = concrete.Epscu1;
                concreteEC2.Epscu2       = concrete.Epscu2;
                concreteEC2.Epscu3       = concrete.Epscu3;
                concreteEC2.Fctm         = concrete.Fctm;
                concreteEC2.Fctk_0_05    = concrete.Fctk_0_05;
                concreteEC2.Fctk_0_95    = concrete.Fctk_0_95;
                concreteEC2.NFactor      = concrete.NFactor;
                concreteEC2.Fcm          = concrete.Fcm;
                concreteEC2.StoneDiameter = concrete.StoneDiameter;
                concreteEC2.CementClass  = concrete.CementClass;
                concreteEC2.AggregateType = concrete.AggregateType;
                concreteEC2.DiagramType  = concrete.DiagramType;
                concreteEC2.FireDiagramType = concrete.FireDiagramType;
                concreteEC2.SilicaFume   = concrete.SilicaFume;

                // PlainConcreteDiagram is assigned as is, unlike UserDiagram below.
                concreteEC2.PlainConcreteDiagram = concrete.PlainConcreteDiagram;
                if (concrete.UserDiagram != null)
                {
                    // The target gets the result of Clone rather than the source reference; a null
                    // source diagram clears the target's diagram.
                    concreteEC2.UserDiagram = concrete.UserDiagram.Clone() as IPolygon2D;
                }
                else
                {
                    concreteEC2.UserDiagram = null;
                }
            }
            else
            {
                // EC2-2023
                var materialConcreteEn2023 = source as IMatConcreteEN2023;
                if (materialConcreteEn2023 != null)
                {
                    var concreteTarget = target as IMatConcreteEN2023;
                    if (concreteTarget != null)
                    {
                        // The EN2023 set is smaller than the EN2004 one. It has no strain values
                        // other than Epsc2 and Epscu2, and no diagram types or user diagram. It
                        // adds Fck_cube and StrengthDevelopmentClass.
                        concreteTarget.CalculateDependentValues = materialConcreteEn2023.CalculateDependentValues;
                        concreteTarget.Fck                      = materialConcreteEn2023.Fck;
                        concreteTarget.Fck_cube                 = materialConcreteEn2023.Fck_cube;
                        concreteTarget.Ecm                      = materialConcreteEn2023.Ecm;
                        concreteTarget.Epsc2                    = materialConcreteEn2023.Epsc2;
                        concreteTarget.Epscu2                   = materialConcreteEn2023.Epscu2;
                        concreteTarget.Fctm                     = materialConcreteEn2023.Fctm;
                        concreteTarget.Fctk_0_05                = materialConcreteEn2023.Fctk_0_05;
                        concreteTarget.Fctk_0_95                = materialConcreteEn2023.Fctk_0_95;
                        concreteTarget.Fcm                      = materialConcreteEn2023.Fcm;
                        concreteTarget.StoneDiameter            = materialConcreteEn2023.StoneDiameter;
                        concreteTarget.AggregateType            = materialConcreteEn2023.AggregateType;
                        concreteTarget.StrengthDevelopmentClass = materialConcreteEn2023.StrengthDevelopmentClass;
                    }
                    else
                    {
                        // The source is EN2023 but the target is not.
                        throw new InvalidOperationException("Incompatible concrete material types.");
                    }
                }
                else
                {
                    // Reached when the source is not EN2023 and the pair was not both EN2004. For
                    // example, an EN2004 source with an EN2023 target ends here.
                    throw new InvalidOperationException("Incompatible concrete material types.");
                }
            }

            // Runs only after a successful edition-specific copy, since both failure branches
            // throw.
            MaterialHelper.CopyBasePropertyMaterial(source, target);
        }

        /// <summary>
        /// Has no edition check: every field declared on the steel interface is copied directly.
        /// </summary>
        public static void CopySteelPropertyMaterial(IMatSteelECEN source, IMatSteelECEN target)
        {
            target.GammaOVfy = source.GammaOVfy;
            target.GammaOVfu = source.GammaOVfu;
            target.fy = source.fy;
            target.fu = source.fu;
            target.fy40 = source.fy40;
            target.fu40 = source.fu40;
            target.DiagramType = source.DiagramType;
            if (source.UserDiagram != null)
            {
                // Cloned like the concrete user diagram, while StressStrainCurve below is assigned
                // as is.
                target.UserDiagram = source.UserDiagram.Clone() as IPolygon2D;
            } else
            {
                target.UserDiagram = null;
            }
            target.StressStrainCurve = source.StressStrainCurve;
            MaterialHelper.CopyBasePropertyMaterial(source, target);
        }

        /// <summary>
        /// Finishes with the reinforcement base copy instead of CopyBasePropertyMaterial.
        /// </summary>
        public static void CopyReinforcementPropertyMaterial(IMatReinforcementECEN source, IMatReinforcementECEN target)
        {
            target.Fyk = source.Fyk;
            target.CoeffFtkByFyk = source.CoeffFtkByFyk;
            target.Epsuk = source.Epsuk;
            target.Ftk = source.Ftk;
            target.Class = source.Class;
            target.Type = source.Type;
            target.Fabrication = source.Fabrication;
            target.DiagramType = source.DiagramType;
            target.FireDiagramType = source.FireDiagramType;
            MaterialHelper.CopyReinforcementPropertyBaseMaterial(source, target);
        }

        public static void CopyPrestressReinforcementPropertyMaterial(IMatPrestressSteelECEN source, IMatPrestressSteelECEN target)
        {
            target.CalculateDependentValues = source.CalculateDependentValues;
            target.Fm = source.Fm;
            target.Fp01 = source.Fp01;
            target.Agt = source.Agt;
            target.Fr = source.Fr;
            target.Fpk = source.Fpk;
            target.Fp01k = source.Fp01k;
            target.Epsuk = source.Epsuk;
            target.Type = source.Type;
            target.SurfaceCharacteristic = source.SurfaceCharacteristic;
            target.Production = source.Production;
            target.DiagramType = source.DiagramType;
            target.RelaxationTableType = source.RelaxationTableType;
            MaterialHelper.CopyPrestressReinforcementBasePropertyMaterial(source, target);
            // Called last, after RelaxationTableType and the base properties have been copied from
            // the source.
            target.UpdateRelaxationTable(source);
        }

        /// <summary>
        /// EN 1992-1-2 3.2.3 (2) Thermal strain tabe 3.1 curvature of thermal strain: function of temperature
        /// </summary>
        /// <returns>Polygon of thermal strain by temperature</returns>
        public static IPolygon2D CurvatureOfThermalStrainCurvature()
        {
            // The polygon ends up with 11 points: 20 °C, then 100 to 700 °C from the loop, then
            // 750, 860 and 1200 °C.
            Polygon2D plg = new Polygon2D(13);

            // X is converted to system units, while the strain formula is evaluated in centigrade.
            plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(20), GetThermalStrainPoint(20)));
            // The condition i < 750 stops the loop at 700, so 750, the end of the quadratic range,
            // is added separately below.
            for (int i = 100; i < 750; i += 100)
            {
                plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(i), GetThermalStrainPoint(i)));
            }
            plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(750), GetThermalStrainPoint(750)));
            plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(860), GetThermalStrainPoint(860)));
            plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(1200), GetThermalStrainPoint(1200)));
            return plg;
        }

        /// <summary>
        /// Computes a piecewise strain in centigrade. Ranges are tested in order, so a shared bound
        /// such as 750 takes the earlier branch. At 20 the quadratic gives -0.0002416 + 0.00024 +
        /// 0.0000016 = 0, and at 750 it gives about 0.0110084. At 1200 the last branch gives
        /// -0.0062 + 0.024 = 0.0178. Temperatures below 20 or above 1200 return 0.
        /// </summary>
        private static double GetThermalStrainPoint(double temperature)
        {
            if (temperature.IsGreaterOrEqual(20) && temperature.IsLesserOrEqual(750))
            {
                return -0.0002416 + 0.000012 * temperature + 0.000000004 * Math.Pow(temperature, 2);
            }
            else if (temperature.IsGreaterOrEqual(750) && temperature.IsLesserOrEqual(860))
            {
                // This is a plateau, and the next branch also gives 0.011 at 860 (-0.0062 +
                // 0.0172), so the curve is continuous there.
                return 0.011;
            }
            else if (temperature.IsGreaterOrEqual(860) && temperature.IsLesserOrEqual(1200))
            {
                return -0.006200000000000001 + 0.00002 * temperature;
            }
            return 0;
        }

        /// <summary>
        ///  EN 1992-1-2 3.3.1 (1) Thermal expansion curvature
        /// </summary>
        public static IPolygon2D CurvatureOfThermalExpansion(IMaterial mat)
        {
            // A flat curve that places the material's ThermalExpansion at both 0 and 1000 °C, so
            // any lookup between them returns that single value.
            Polygon2D plg = new Polygon2D(2);

            plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(0), mat.ThermalExpansion));
            plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(1000), mat.ThermalExpansion));
            return plg;
        }

        /// <summary>
        /// EN 1992-1-2 3.2.2 (2) Thermal specific heat curvature
        /// </summary>
        public static IPolygon2D CurvatureOfSpecificHeat()
        {
            Polygon2D plg = new Polygon2D(30);
            // There are 39 sample temperatures, spaced every 10 °C from 600 to 730 and closely
            // around 735, where GetSpecificHeatPoint changes steeply.
            var temperatures = new List<double>() { 20, 50, 100, 150, 200, 250, 300, 350, 400, 450, 500, 550, 600, 610, 620, 630, 640, 650, 660, 670, 680, 690, 700, 710, 720, 730, 735, 740, 750, 760, 770, 780, 790, 800, 825, 850, 875, 900, 1200 };
            for (int j = 0; j < temperatures.Count; j++)
            {
                plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(temperatures[j]), GetSpecificHeatPoint(temperatures[j])));
            }
            return plg;
        }

        /// <summary>
        /// Computes specific heat piecewise in centigrade. At 600 the cubic gives 425 + 463.8 -
        /// 608.4 + 479.52 = 759.92. At 735 the second range gives 666 + 13002/3 = 5000. At 740 the
        /// third range gives 545 + 17820/9 = 2525, and at 900 it gives about 650.4, close to the
        /// constant 650 beyond it. Outside 20 to 1200 the result is 0.
        /// </summary>
        private static double GetSpecificHeatPoint(double temperature)
        {
            if (temperature.IsGreaterOrEqual(20) && temperature.IsLesserOrEqual(600))
            {
                return 425 + 0.7730000000000001 * temperature - 0.0016899999999999999 * Math.Pow(temperature, 2) + 0.00000222 * Math.Pow(temperature, 3);
            }
            else if (temperature.IsGreater(600) && temperature.IsLesserOrEqual(735))
            {
                // Here T - 738 is negative, so the fraction adds to 666, and the divisor cannot
                // reach zero because the range ends at 735.
                return 666 - (13002 / (temperature - 738));
            }
            else if (temperature.IsGreater(735) && temperature.IsLesserOrEqual(900))
            {
                // Here T - 731 stays positive because T is above 735.
                return 545 + (17820 / (temperature - 731));
            }
            else if (temperature.IsGreater(900) && temperature.IsLesserOrEqual(1200))
            {
                return 650;
            }
            return 0;
        }

        /// <summary>
        /// EN 1992-1-2 3.3.3 Thermal conductivity curvature
        /// </summary>
        public static IPolygon2D CurvatureOfThermalConductivity()
        {
            // Three samples cover this curve because the function is linear up to 800 and constant
            // after it: 20 gives 53.334, 800 gives 27.36 and 1200 gives 27.3.
            Polygon2D plg = new Polygon2D(13);

            var temperatures = new List<double>() { 20, 800, 1200};
            for (int j = 0; j < temperatures.Count; j++)
            {
                plg.Add(new System.Windows.Point(Conversions.CentigradeToSystem(temperatures[j]), GetThermalConductivityPoint(temperatures[j])));
            }
            return plg;
        }

        private static double GetThermalConductivityPoint(double temperature)
        {
            if (temperature.IsGreaterOrEqual(20) && temperature.IsLesserOrEqual(800))
            {
                return 54 - 0.0333 * temperature;
            }
            else if (temperature.IsGreater(800) && temperature.IsLesserOrEqual(1200))
            {
                return 27.3;
            }
            return 0;
        }

        /// <summary>
        /// Interpolates between two templeratures tables.
        /// </summary>
        public static ITemperatureCurve2D Interpolate(ITemperatureCurve2D temperatureCurve1, ITemperatureCurve2D temperatureCurve2, double temperature)
        {
            // Returns null when either curve is missing, or when the point counts differ, because
            // points are paired by index.
            if (temperatureCurve1 == null || temperatureCurve2 == null)
            {
                return null;
            }

            if (temperatureCurve1.Count != temperatureCurve2.Count)
            {
                return null;
            }

            // For the same instance, that curve is returned directly and no new curve is built.
            if (temperatureCurve1 == temperatureCurve2)
            {
                return temperatureCurve1;
            }

            var points = new TemperatureCurve2D(temperature, temperatureCurve1.Count);
            for (var i = 0; i < temperatureCurve1.Count; i++)
            {
                // Each result point keeps the X of the first curve's i-th point. Its Y comes from
                // Tools.Interpolate on the i-th points of both curves at the requested
                // temperature, so both curves should share the same X grid.
                var y = Tools.Interpolate(temperatureCurve1[i], temperatureCurve2[i], temperature, false);
                points.Add(new System.Windows.Point(temperatureCurve1[i].X, y));
            }
            return points;
        }

        /// <summary>
        /// Gets the nearest temperature curve from the list of them.
        /// </summary>
        /// <param name="axisBy100"> is used when the curves are ordered and by count = temperature/100</param>
        public static ITemperatureCurve2D GetNearestTemperatureCurve2D(IList<ITemperatureCurve2D> curvatures, double temperature, bool fromAbove, bool axisBy100 = false)
        {
            if (axisBy100)
            {
                // The cast truncates the converted centigrade value before the integer division,
                // so 250.7 °C becomes 250 and then index 2. The list is taken as one curve per 100
                // °C starting at 0 °C.
                var index = (int)Conversions.SystemToCentigrade(temperature) / 100;
                // An index outside the list returns null rather than the nearest end curve.
                if (index >= 0 && index < curvatures.Count)
                {
                    // When index is the last entry and fromAbove applies without an exact match,
                    // the last curve is kept, since no higher curve exists.
                    if (!curvatures[index].Temperature.IsEqual(temperature) && fromAbove && index + 1 < curvatures.Count)
                        return curvatures[index + 1];
                    else
                        return curvatures[index];
                }
                else
                    return null;
            }

            // Scan mode. With fromAbove, it keeps the curve at or above the target (within 0.001
            // tolerance) with the smallest gap; otherwise it keeps the closest curve at or below.
            // If no curve qualifies, nearestIndex stays 0 and the first curve is returned, so the
            // list must hold at least one curve. On ties the earlier index wins because the
            // comparison is strict.
            double distance = double.MaxValue;
            int nearestIndex = 0;
            for (int i = 0; i < curvatures.Count; i++)
            {
                var temp = curvatures[i];

                // A positive val means this curve's temperature lies above the target.
                var val = temp.Temperature - temperature;

                if (fromAbove)
                {
                    if (val.IsGreaterOrEqual(0, 0.001) && Math.Abs(val) < distance)
                    {
                        distance = Math.Abs(val);
                        nearestIndex = i;
                    }
                }
                else
                {
                    if (val.IsLesserOrEqual(0, 0.001) && Math.Abs(val) < distance)
                    {
                        distance = Math.Abs(val);
                        nearestIndex = i;
                    }
                }
            }
            return curvatures[nearestIndex];
        }

        /// <summary>
        /// Interpolate Temperature Curve Collection
        /// </summary>
        public static ITemperatureCurve2D Interpolate(IList<ITemperatureCurve2D> temperatureCurves, double temperature)
        {
            // A single curve is returned whatever its temperature. An empty list skips the loop
            // and returns null.
            if (temperatureCurves.Count == 1)
            {
                return temperatureCurves[0];
            }

            // The checks expect curves sorted by ascending Temperature. The first curve serves
            // targets below the range, the last serves targets above it, and otherwise the pair
            // around the target is blended.
            for (int i = 0; i < temperatureCurves.Count; i++)
            {
                var tempTemp = temperatureCurves[i];

                // Presne pokrit svou teplotu
                if (tempTemp.Temperature.IsEqual(temperature, 0.001))
                {
                    return tempTemp;
                }
                // Zatim nemame, jsme pod nejnizsi teplotou
                if (tempTemp.Temperature.IsGreater(temperature, 0.001) && i == 0)
                {
                    return tempTemp;
                }
                // Zatim nemame, jsme nad nejvyssi
                if (tempTemp.Temperature.IsLesser(temperature, 0.001) && i == temperatureCurves.Count - 1)
                {
                    return tempTemp;
                }

                if (i > 0)
                {
                    var prevTemp = temperatureCurves[i - 1];
                    // Musime interpolovat tady mezi dvema krivkami
                    if (tempTemp.Temperature.IsGreater(temperature, 0.001) && prevTemp.Temperature.IsLesser(temperature, 0.001))
                    {
                        //to je stejna krivka
                        if ((tempTemp.Temperature - prevTemp.Temperature).IsZero(1e-9))
                            return tempTemp;
                        // Weight of the upper curve: curves at 200 and 300 with a target of 250
                        // give 0.5.
                        var coef = (temperature - prevTemp.Temperature)/(tempTemp.Temperature - prevTemp.Temperature);

                        var temperatures1 = from it in tempTemp select it.X;
                        var temperatures2 = from it in prevTemp select it.X;

                        // Collects the union of both curves' X values, deduplicated within 1e-7 so
                        // near-equal abscissae appear once. Each result point is then evaluated on
                        // both curves.
                        var allAbscissa = new List<double>();

                        foreach (double temp1 in temperatures1)
                        {
                            bool is_contain = false;
                            foreach (double valueAdded in allAbscissa)
                            {
                                if (valueAdded.IsEqual(temp1, 0.0000001))
                                {
                                    is_contain = true;
                                    break;
                                }
                            }

                            if (!is_contain)
                            {
                                allAbscissa.Add(temp1);
                            }
                        }

                        foreach (double temp2 in temperatures2)
                        {
                            bool is_contain = false;
                            foreach (double valueAdded in allAbscissa)
                            {
                                if (valueAdded.IsEqual(temp2, 0.0000001))
                                {
                                    is_contain = true;
                                    break;
                                }
                            }

                            if (!is_contain)
                            {
                                allAbscissa.Add(temp2);
                            }
                        }

                        // The result curve carries the requested temperature, not either
                        // neighbour's.
                        var retVal = new TemperatureCurve2D(temperature);

                        // Sorting gives the result ascending X, the order GetValue expects when
                        // the curve is looked up later.
                        allAbscissa.Sort();
                        foreach (var abscissa in allAbscissa)
                        {
                            var val1 = GetValue(prevTemp, abscissa, 0.0000001);
                            var val2 = GetValue(tempTemp, abscissa, 0.0000001);
                            // With Y of 10 on the lower curve, 20 on the upper curve and a coef of
                            // 0.5, the point gets 15. An X that is missing from one curve is
                            // interpolated or extrapolated on that curve by GetValue.
                            retVal.Add(new System.Windows.Point(abscissa, val1 + coef * (val2 - val1)));
                        }
                        return retVal;
                    }
                }
            }
            return null;
        }

        #endregion //ECEN

        #region Internal Public


        /// <summary>
        /// Does a piecewise-linear lookup on a polygon with ascending X. A vertex within tolerance
        /// returns its Y. Below the first vertex or above the last, the end segment is
        /// extrapolated; otherwise the segment around x is interpolated. For (0,0),(10,100): x=4
        /// gives 40, x=-5 gives -50 and x=15 gives 150. An empty polygon returns 0.
        /// </summary>
        internal static double GetValue(IPolygon2D polygon, double x, double tolerance)
        {
            double retVal = 0;

            for (int i = 0; i < polygon.Count; i++)
            {
                double xi = polygon[i].X;
                // Equality is tested before the range checks, so an x matching a vertex never
                // reaches the segment formulas.
                if (x.IsEqual(xi, tolerance))
                {
                    retVal = polygon[i].Y;
                    break;
                }
                else if (i == 0 && x.IsLesser(xi, tolerance))
                {
                    // Zatim za pocatkem
                    if (polygon.Count==1)
                    {
                        // Jen jeden, teda mame k dispozici jen jedinou hodnotu v Y
                        retVal = polygon[i].Y;
                        break;
                    }
                    else
                    {
                        var xiNext = polygon[i+1].X;
                        // A zero-width first segment has no slope, so the first Y is returned
                        // instead of dividing by zero.
                        if ((xiNext-xi).IsZero(1e-9))
                            return polygon[i].Y;
                        // Jen extrapoluj v pripade, ze smernice je mirne interpolace
                        var lineParamCoef = (polygon[i+1].Y - polygon[i].Y) / (xiNext - xi);
                        retVal = polygon[i].Y - lineParamCoef * (xi - x);
                        break;
                    }
                }
                else if (i == polygon.Count - 1 && x.IsGreater(xi, tolerance))
                {
                    if (polygon.Count == 1)
                    {
                        // Jen jeden, teda mame k dispozici jen jedinou hodnotu v Y
                        retVal = polygon[i].Y;
                        break;
                    }
                    else
                    {
                        // Zatim za koncem
                        var xiPrev = polygon[i - 1].X;
                        // A zero-width last segment likewise returns the last Y without
                        // extrapolating.
                        if ((xi - xiPrev).IsZero(1e-9))
                            return polygon[i].Y;
                        // Jen extrapoluj v pripade, ze smernice je mirne interpolace
                        var lineParamCoef = (polygon[i].Y - polygon[i - 1].Y) / (xi - xiPrev);
                        retVal = polygon[i].Y + lineParamCoef * (x - xi);
                        break;
                    }
                }
                else if (i > 0)
                {
                    var lastX = polygon[i - 1].X;
                    // The comparisons are strict with tolerance, because an x near lastX was
                    // already matched at the previous index.
                    if (x.IsLesser(xi, tolerance) && x.IsGreater(lastX, tolerance))
                    {
                        // A vertical step returns the lower vertex's Y rather than dividing by
                        // zero.
                        if ((xi - lastX).IsZero(1e-9))
                            return polygon[i - 1].Y;

                        var lineParamCoef = (polygon[i].Y - polygon[i-1].Y) / (xi - lastX);
                        retVal = polygon[i-1].Y + lineParamCoef * (x - lastX);
                        break;
                    }
                }
            }

            return retVal;
        }
        #endregion //Internal

    }
}
