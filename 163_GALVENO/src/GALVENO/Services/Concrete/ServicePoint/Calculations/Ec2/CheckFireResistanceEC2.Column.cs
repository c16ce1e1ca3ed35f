/*
 * Checks a concrete column section for fire resistance by the tabulated method, writing results
 * into calculationData.Result and adding nonconformities to its section list. It first gathers
 * fire and fundamental-combination forces, the axial capacity, the section size and a concrete
 * strength class, and the axis distances of reinforcing bars and of tendons. It then derives an
 * effective length and runs the Table A branch, the Table B branch, or both, as the member's
 * ColumnMethod selects. Each branch reads a required minimum dimension and axis distances from
 * curves, then adjusts them for prestress, limestone aggregate and high-strength concrete, and
 * rounds them into result rows. caclMaxCondition, caclMinCondition and
 * limitTemperatureReductionFctH are shared by both branches and by the final distance check. The
 * method returns early when section dimensions can't be read or fckValue reaches 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Results.Checks;
using GALVENO.ServiceTypes;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using FireResistance;



namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
    {
        #region private methods
        private void CheckFireResistance(FireResistanceContext calculationData)
        {
            // Both forces start at default and are filled through the ref arguments of
            // CheckCapacity below; if no diagram result is found they stay default.
            InternalForce internalForcesULS_ConstValue = default(InternalForce), internalForcesULS_NonConstValue = default(InternalForce);
            bool limit = false;
            CheckSectionRestrictions(calculationData);

            // An existing TableMethod is reused, but TableMethodColumn is always replaced, so
            // column results from an earlier run of this check are discarded.
            if (calculationData.Result.TableMethod == null)
            {
                calculationData.Result.TableMethod = new ResFireResistanceTableEC2();
            }
            
            calculationData.Result.TableMethod.TableMethodColumn = new ResFireResistanceTableColumnEC2();

            CalculationEC2.CheckedInternalForcesULS(this.MySetup, 
                MyProjectDataConcrete,
                this.MyProjectData,
                calculationData.Combination, 
                this.ModelFactory,
                CombinationType.ULSFundamental,
                LoadType.EN92Normal, 
                out var resCombinedLoadsConstValue);

            // Forces for the fire combination drive the check; the out result also carries the
            // per-direction data (L0, EccTot1i, M0ed, Ned) read through internalForceULSY and
            // internalForceULSZ.
            InternalForce internalForceULSFire = CalculationEC2.CheckedInternalForcesULS(this.MySetup,
                MyProjectDataConcrete,
                this.MyProjectData,
                calculationData.Combination,
                this.ModelFactory,
                CombinationType.ULSFire, 
                LoadType.EN92Normal,
                out var resCombinedLoadsNonConstValue);

            var internalForceULSY = resCombinedLoadsNonConstValue.ResultDataY as IResGeomImperfectionEc2OneDir;
            var internalForceULSZ = resCombinedLoadsNonConstValue.ResultDataZ as IResGeomImperfectionEc2OneDir;

            // Gross polygon area and bar reinforcement area feed the Table A reinforcement-ratio
            // limit and the Table B inputs.
            var area = CssModelPolygonOperations.GetArea(calculationData.Section);
            var RebarArea = CssModelReinforcementOperations.GetArea<IBarComponent>(calculationData.Section);

        
            // Merges the outline bounds of every polygon component into one rectangle; shapes[0]
            // requires at least one polygon component.
            var shapes = calculationData.Section.Items.OfType<ICssPolygonCompModel>().Select(item => item.Outline).ToList();
            var bounds = shapes[0].Outline.Bounds;
            for (var i = 1; i < shapes.Count; i++)
            {
                bounds.Union(shapes[i].Outline.Bounds);
            }
            
            var heightSection = bounds.Height;
            var widthSection = bounds.Width;
            // The out arguments replace the bounds-derived width and height with values from
            // calculationData.Dimensions; when that fails an unsupported-section nonconformity is
            // recorded and the whole check stops.
            if (!TryGetSectionDimensions(calculationData.Dimensions, out widthSection, out heightSection))
            {
                INonConformity wrongPns = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceNotSupportedCss).GUID).GetNonConformity();
                calculationData.Result.NonConformityInSection.AddNonConformity(wrongPns);
                return;
            }
            
            // Only the first column data entry is read; a member not braced in Y records a
            // nonconformity but the check continues.
            var columnData = calculationData.MemberData2.GetColumnData(0);
            var columnDataEc2 = columnData as IColumnDataEc2;
            if (!columnDataEc2.BracedY)
            {
                if (!columnDataEc2.BracedY)
                {
                    INonConformity notBracedStructure = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceBracedStructure).GUID).GetNonConformity();
                    calculationData.Result.NonConformityInSection.AddNonConformity(notBracedStructure);
                }
            }

            // Table A eccentricity limits: the Z limit scales the width and the Y limit scales the
            // height by the same factor F_NA_5_3_2_2. Table B redefines both further down.
            double AxisZLimitHeight = MySetup.F_NA_5_3_2_2*widthSection;
            double AxisYLimitHeight = MySetup.F_NA_5_3_2_2 * heightSection;
            // Despite its name this holds the required minimum column dimension read from curve
            // entries (Item1), later reported against the smallest section dimension.
            double limitTemperatureReductionFctH = 1.0;
            // caclMaxCondition collects ordinary reinforcing bars and caclMinCondition collects
            // tendons; the tendon group gets larger required distances below.
            BarSideResult caclMaxCondition = new BarSideResult();
            BarSideResult caclMinCondition = new BarSideResult();
            // Stays 0.0 when no diagram result of type ResULSDiagramCapacityOneCombiEC2 exists.
            double NRdU = 0.0;
            

            var InternalForceFIRE =
                ResultHelperEC2.GetDiagramResult(calculationData.Combination,
                    CombinationType.ULSFundamental, this.MySetup, MyProjectDataConcrete,
                    MyProjectData, this.ModelFactory) as ResULSDiagramCapacityOneCombiEC2;
            if (InternalForceFIRE != null)
            {
                CheckResult crcUCheckResult = CssModelCalculations.CheckCapacity(calculationData.Section, internalForceULSFire,
                    (uint) InternalForceFIRE.CheckMethod, MySetup.PlaneDiagramCount, MySetup.DivisionStrain,
                    ref internalForcesULS_ConstValue, ref internalForcesULS_NonConstValue, ref limit, false);
                // Axial capacity is the smaller N of the two forces returned by CheckCapacity.
                NRdU = Math.Min(internalForcesULS_ConstValue.N, internalForcesULS_NonConstValue.N);
            }

            // isLimeStone starts true and only survives if every polygon component uses limestone
            // aggregate; fckValue becomes the highest class over all components.
            bool isLimeStone = true;
            int fckValue = 0;
            foreach (var confRec in calculationData.Section.Items.OfType<ICssPolygonCompModel>())
            {
                var matConc = confRec.StressStrainDiagram.Material as IMatConcreteECEN;
                if (matConc.AggregateType != ConcAggregateType.Limestone)
                {
                    isLimeStone = false;
                }
                // Classes by Fck: 55e6 or more gives 1, 70e6 or more gives 2, 90e6 or more gives
                // 3. Example: components with Fck 60e6 and 75e6 give fckValue 2.
                if (matConc.Fck.IsGreaterOrEqual(90e6))
                {
                    fckValue = Math.Max(fckValue, 3);
                }
                else if (matConc.Fck.IsGreaterOrEqual(70e6))
                {
                    fckValue = Math.Max(fckValue, 2);
                }
                else if (matConc.Fck.IsGreaterOrEqual(55e6))
                {
                    fckValue = Math.Max(fckValue, 1);
                }
            }

            // Class 3 concrete is outside the tables, so a nonconformity is recorded and no table
            // values are produced.
            if (fckValue > 2)
            {
                INonConformity nciTempTableInvalid = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteHSC).GUID).GetNonConformity();
                calculationData.Result.NonConformityInSection.AddNonConformity(nciTempTableInvalid);
                return;
            }

            // Limestone does not stop the check; it later scales the required minimum dimension by
            // 0.9 (Table A) or relaxes the dimension comparison by 0.9 (Table B).
            if (isLimeStone)
            {
                INonConformity nciTempTableInvalid = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteLimeStone).GUID).GetNonConformity();
                calculationData.Result.NonConformityInSection.AddNonConformity(nciTempTableInvalid);
            }

            // NaN marks "no high-strength adjustment"; classes 1 and 2 take Value1 and Value2 of
            // F_NA_6_4_2_1 as the multiplier for distances and dimension.
            double axisDistanceMult = Double.NaN;
            if (fckValue > 0)
            {
                var axisDis = MySetup.F_NA_6_4_2_1;
                switch (fckValue)
                {
                    case 1:
                    {
                        axisDistanceMult = axisDis.Value1;
                        break;
                    }
                    case 2:
                    {
                        axisDistanceMult = axisDis.Value2;
                        break;
                    }
                }
            }


            double sumRebarAs = 0.0, sumRebarMultAs = 0.0;
            var rebars = CssModelReinforcementOperations.Selection<IReinforcementComponent>(calculationData.Section, null);
            double minDistance = double.MaxValue, maxDistance = Double.MinValue;
            foreach (var rebar in rebars)
            {
                // Axis distance is cover plus half the diameter, e.g. cover 0.03 and diameter 0.02
                // give 0.04. MinCover is treated as unset while it is NaN.
                double axisDistance = rebar.Cover + rebar.Diameter/2.0;
                minDistance = Math.Min(minDistance, axisDistance);
                maxDistance = Math.Max(maxDistance, axisDistance);
                caclMaxCondition.BarCount++;
                caclMaxCondition.MinCover = Double.IsNaN(caclMaxCondition.MinCover) ? axisDistance : Math.Min(caclMaxCondition.MinCover , axisDistance);
                sumRebarMultAs = sumRebarMultAs + rebar.As*axisDistance;
                sumRebarAs = sumRebarAs + rebar.As;
            }

            if (!sumRebarAs.IsZero())
            {
                // AverageCover is the As-weighted mean axis distance. Example: As 3e-4 at 0.04 and
                // As 1e-4 at 0.06 give (1.2e-5 + 0.6e-5) / 4e-4 = 0.045. When all distances lie
                // within concTol_uncertainty the minimum is used instead.
                caclMaxCondition.AverageCover = sumRebarMultAs/sumRebarAs;
                if (maxDistance - minDistance < concTol_uncertainty)
                {//over 1 rebar axis distance are same as minimum, do not count on maximum axist distance
                    caclMaxCondition.AverageCover = caclMaxCondition.MinCover;
                }
            }

            // The accumulators are reset so the tendon pass computes its own weighted mean
            // independently of the bars.
            sumRebarAs = 0.0;
            sumRebarMultAs = 0.0;
            bool existsPrestress = false;
            var tendons = CssModelReinforcementOperations.Selection<ITendonComponent>(calculationData.Section, null);
            minDistance = double.MaxValue; maxDistance = Double.MinValue;
            foreach (var tendon in tendons)
            {
                // existsPrestress turns true once any tendon material has one of the four listed
                // types; after that the material is no longer inspected.
                if (!existsPrestress)
                {
                    var mat = tendon.StressStrainDiagram.Material as IMatPrestressSteelECEN;
                    existsPrestress = mat.Type == PrestressSteelType.CIFIB ||
                                      mat.Type == PrestressSteelType.CIECLong ||
                                      mat.Type == PrestressSteelType.CIECNatural ||
                                      mat.Type == PrestressSteelType.CIFIBLong;
                }
                double axisDistance = tendon.Cover + tendon.Diameter / 2.0;
                minDistance = Math.Min(minDistance, axisDistance);
                maxDistance = Math.Max(maxDistance, axisDistance);
                caclMinCondition.BarCount++;
                caclMinCondition.MinCover = Double.IsNaN(caclMinCondition.MinCover) ? axisDistance : Math.Min(caclMinCondition.MinCover, axisDistance);
                sumRebarMultAs = sumRebarMultAs + tendon.As * axisDistance;
                sumRebarAs = sumRebarAs + tendon.As;
            }

            if (!sumRebarAs.IsZero())
            {
                caclMinCondition.AverageCover = sumRebarMultAs / sumRebarAs;
                if (maxDistance - minDistance < concTol_uncertainty)
                {//over 1 rebar axis distance are same as minimum, do not count on maximum axist distance
                    caclMinCondition.AverageCover = caclMinCondition.MinCover;
                }
            }

            double EffectiveLength = 0.0;
            double FllOut_d = 1.0;
            double FllOut_b = 1.0;
            // With a design-value effective length, the column length is scaled by 0.5 for an
            // intermediate floor and 0.7 otherwise, and a nonconformity notes this calculation.
            if (columnData.EffectiveLength == InputValue.DesignValue)
            {
                if (columnDataEc2.FloorType == FrFloorType.Intermediate)
                {
                    EffectiveLength = columnData.L * 0.5;
                }
                else
                {
                    EffectiveLength = columnData.L * 0.7;
                }

                if (!EffectiveLength.IsZero())
                {
                    // FllOut_d and FllOut_b are ratios of each direction's L0 to the effective
                    // length; Table B divides slenderness by them. Example: L 3.0 on an
                    // intermediate floor gives 1.5, and L0 3.0 gives ratio 2.0, halving lambda.
                    // Outside this branch both stay 1.0.
                    FllOut_d = internalForceULSY.L0 / EffectiveLength;
                    FllOut_b = internalForceULSZ.L0 / EffectiveLength;
                }

                INonConformity nci = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceEffectiveLengthCalculation).GUID).GetNonConformity();
                calculationData.Result.NonConformityInSection.AddNonConformity(nci);
            }
            else
            {
                // Otherwise the larger of the two directions' L0 is reported as the fire effective
                // length.
                EffectiveLength = Math.Max(internalForceULSY.L0, internalForceULSZ.L0);
            }

            if (calculationData.MemberData2.FireResistanceData.ColumnMethod == FrResistanceColumnTableMethod.ByTableA ||
                calculationData.MemberData2.FireResistanceData.ColumnMethod == FrResistanceColumnTableMethod.ByTableAandByTableB)
            {
                // Table A: assumption rows compare effective length with 3.0, each eccentricity
                // with its limit, and bar area with 4 % of the gross area.
                var tableValues = new ResFireResistanceTableColumnAEC2();
                calculationData.Result.TableMethod.TableMethodColumn.A = tableValues;
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.L0Fire, EffectiveLength, 3.0, 1.0));
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.EccY, internalForceULSY.EccTot1i, AxisYLimitHeight, 1.0));
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.EccZ, internalForceULSZ.EccTot1i, AxisZLimitHeight, 1.0));
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.AreaOfReinforcement, RebarArea, 0.04 * area, 1.0));
                tableValues.Ned_fi = internalForceULSFire.N;
                tableValues.Nrd = NRdU;

                calculationData.Result.TableMethod.TableMethodColumn.A = tableValues;

                if (internalForceULSY.EccTot1i.IsGreater(AxisYLimitHeight,1e-10) || internalForceULSZ.EccTot1i.IsGreater(AxisZLimitHeight, 1e-10))
                {
                    INonConformity nci = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceEccentricityNormalForce).GUID).GetNonConformity();
                    calculationData.Result.NonConformityInSection.AddNonConformity(nci);
                }

                if (internalForceULSY.EccTot1i.IsGreater(AxisYLimitHeight, 1e-10) || internalForceULSZ.EccTot1i.IsGreater(AxisZLimitHeight, 1e-10))
                {
                    INonConformity nci = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceEccentricityNormalForce).GUID).GetNonConformity();
                    calculationData.Result.NonConformityInSection.AddNonConformity(nci);
                }

                if (RebarArea.IsGreater(0.04 * area))
                {
                    INonConformity nci = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceReinforcementArea).GUID).GetNonConformity();
                    calculationData.Result.NonConformityInSection.AddNonConformity(nci);
                }

                // Curve lookups are compared with currentSectionSize, which starts at the smallest
                // section dimension and can grow when the loop repeats.
                double sectionMinimalSize = Math.Min(widthSection, heightSection);

                caclMaxCondition.SideDistance = Double.NaN;
                caclMaxCondition.AxisDistance = Double.NaN;
                caclMinCondition.SideDistance = Double.NaN;
                caclMinCondition.AxisDistance = Double.NaN;
                double currentSectionSize = sectionMinimalSize;
                // Starting at Int32.MaxValue lets any curve index qualify on the first pass; later
                // passes only accept indices below the previous choice.
                int posMin1 = Int32.MaxValue;
                int posMin2 = Int32.MaxValue;
                while (true)
                {


                    IList<Tuple<double, double>> A1;

                    // With non-factored effects, fixed parameters are looked up: the dimension and
                    // side distance for the requested resistance, and the axis distance from R120.
                    // Setting both positions to 0 ends the loop after one pass.
                    if (calculationData.MemberData2.FireResistanceData.Effect == FrEffectType.NonFactored)
                    {
                        var aCompr = FireResistanceLookup.GetResistanceParameters(calculationData.Result.FireResistanceType);
                        var aTens = FireResistanceLookup.GetResistanceParameters(FrResistanceType.R120);

                        limitTemperatureReductionFctH = aCompr.Item1;
                        caclMaxCondition.SideDistance = caclMinCondition.SideDistance = aCompr.Item2;
                        caclMaxCondition.AxisDistance = caclMinCondition.AxisDistance = aTens.Item2;
                        posMin1 = posMin2 = 0;
                    }
                    else if (calculationData.MemberData2.FireResistanceData.Effect == FrEffectType.Factored)
                    {
                        // A mi_fi above 0.7 is outside the curves, so a nonconformity is recorded
                        // and the distances keep their NaN start values.
                        if (tableValues.mi_fi.IsGreater(0.7))
                        {
                            INonConformity nciMif = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistance_mi_fi).GUID).GetNonConformity();
                            calculationData.Result.NonConformityInSection.AddNonConformity(nciMif);
                        }
                        else
                        {
                            // A1 is read for the requested resistance (dimension and side
                            // distance); A2tmp is read for R120 (axis distance). Item1 of each
                            // entry is a minimum dimension and Item2 a distance.
                            A1 = GetResistanceCurve(calculationData.Result.FireResistanceType,
                                tableValues.mi_fi);
                            var A2tmp = GetResistanceCurve(FrResistanceType.R120, tableValues.mi_fi);


                            bool limitTakenOver = false;
                            
                            int localPosMin = posMin1;
                            // The last entry whose dimension fits currentSectionSize and whose
                            // index is below the previous choice wins. Example: dimensions 0.20,
                            // 0.25, 0.35, 0.45 with size 0.30 pick index 1, dimension 0.25.
                            for (int pos = 0; pos < A1.Count; pos++)
                            {
                                if (currentSectionSize.IsGreaterOrEqual(A1[pos].Item1,1e-10))
                                {
                                    if (pos < localPosMin)
                                    {
                                        limitTemperatureReductionFctH = A1[pos].Item1;
                                        caclMaxCondition.SideDistance =
                                            caclMinCondition.SideDistance = A1[pos].Item2;
                                        limitTakenOver = true;
                                        posMin1 = pos;
                                    }
                                }
                            }

                            // When nothing fits, the first curve entry is used; an empty curve
                            // leaves NaN values and posMin1 at -1.
                            if (!limitTakenOver)
                            {
                                if (A1.Count > 0)
                                {
                                    limitTemperatureReductionFctH = A1[0].Item1;
                                    caclMaxCondition.SideDistance =
                                        caclMinCondition.SideDistance = A1[0].Item2;
                                    limitTakenOver = true;
                                    posMin1 = 0;
                                }
                                else
                                {
                                    limitTemperatureReductionFctH = Double.NaN;
                                    caclMaxCondition.SideDistance =
                                        caclMinCondition.SideDistance = Double.NaN;

                                    limitTakenOver = false;
                                    posMin1 = -1;
                                }
                            }

                            limitTakenOver = false;
                            localPosMin = posMin2;
                            // The axis-distance scan has no index restriction, so the last entry
                            // fitting the current size wins, falling back to the first entry or
                            // NaN.
                            for (int pos = 0; pos < A2tmp.Count; pos++)
                            {
                                if (currentSectionSize.IsGreaterOrEqual(A2tmp[pos].Item1,1e-10))
                                {
                                    caclMaxCondition.AxisDistance =
                                        caclMinCondition.AxisDistance = A2tmp[pos].Item2;
                                    limitTakenOver = true;
                                    posMin2 = pos;
                                }
                            }

                            if (!limitTakenOver)
                            {
                                if (A2tmp.Count > 0)
                                {
                                    caclMaxCondition.AxisDistance =
                                        caclMinCondition.AxisDistance = A2tmp[0].Item2;
                                    limitTakenOver = true;
                                    posMin2 = 0;
                                }
                                else
                                {
                                    caclMaxCondition.AxisDistance =
                                        caclMinCondition.AxisDistance = Double.NaN;
                                    limitTakenOver = false;
                                    posMin2 = -1;
                                }
                            }
                        }
                    }

                    // The tendon group needs the bar values plus 0.015 when prestressing material
                    // exists, else plus 0.01; e.g. 0.04 becomes 0.055 or 0.05.
                    caclMinCondition.SideDistance = caclMaxCondition.SideDistance +
                                                    (existsPrestress ? 0.015 : 0.01);
                    caclMinCondition.AxisDistance = caclMaxCondition.AxisDistance +
                                                    (existsPrestress ? 0.015 : 0.01);

                    if (isLimeStone)
                    {
                        limitTemperatureReductionFctH *= 0.9;
                    }

                    // Without high-strength concrete one pass is enough, so the loop ends here.
                    if (double.IsNaN(axisDistanceMult))
                    {
                        break;
                    }

                    // High-strength concrete raises the required dimension by 2(k-1) times the
                    // unscaled side distance, then scales all distances by k. Example: k 1.1, side
                    // distance 0.04, dimension 0.25 give 0.258 and side distance 0.044.
                    limitTemperatureReductionFctH +=
                        2.0*(axisDistanceMult - 1)*caclMaxCondition.SideDistance;
                    caclMinCondition.SideDistance *= axisDistanceMult;
                    caclMaxCondition.SideDistance *= axisDistanceMult;
                    caclMinCondition.AxisDistance *= axisDistanceMult;
                    caclMaxCondition.AxisDistance *= axisDistanceMult;

                    // The loop repeats with the rounded requirement as the new size only while it
                    // exceeds the current size and the chosen index is above 1. In the curve
                    // branch posMin1 then either falls to a smaller index or resets to 0, which
                    // bounds the repeats.
                    double roundedSectionSize = FunctionRound(limitTemperatureReductionFctH);
                    if (currentSectionSize.IsLesser(roundedSectionSize,1e-6) && posMin1 > 1)
                    {
                        currentSectionSize = roundedSectionSize;
                    }
                    else
                    {
                        break;
                    }
                }

                // All reported values are rounded with FunctionRound, whether the loop ran once or
                // several times.
                limitTemperatureReductionFctH = FunctionRound(limitTemperatureReductionFctH);
                caclMaxCondition.AxisDistance = FunctionRound(caclMaxCondition.AxisDistance);
                caclMaxCondition.SideDistance = FunctionRound(caclMaxCondition.SideDistance);
                caclMinCondition.AxisDistance = FunctionRound(caclMinCondition.AxisDistance);
                caclMinCondition.SideDistance = FunctionRound(caclMinCondition.SideDistance);

                tableValues.Values.Add(new FireResistanceTableValue(TableValueType.DimensionOfColumnSmallDim,
                    sectionMinimalSize, limitTemperatureReductionFctH, 1.0, true));
                // The bar row is written when bars exist, or when the section has neither bars nor
                // tendons, so some axis-distance row is always present.
                if (caclMaxCondition.HasBars || !caclMaxCondition.HasBars && !caclMinCondition.HasBars)
                {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistance, caclMaxCondition.Position,
                        caclMaxCondition.AdjustedValue,
                        1.0, true));
                }
                if (caclMinCondition.HasBars) {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistancePrestressed, caclMinCondition.Position,
                        caclMinCondition.AdjustedValue,
                        1.0, true));
                }

                // Mean-distance rows compare the weighted average cover with the required side
                // distance of each group that has one.
                if (caclMaxCondition.HasMeanDistance)
                {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistanceMax,
                        caclMaxCondition.AverageCover, caclMaxCondition.SideDistance,
                        1.0, true));
                }
                if (caclMinCondition.HasMeanDistance)
                {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistanceMaxPrestressed,
                        caclMinCondition.AverageCover, caclMinCondition.SideDistance,
                        1.0, true));
                }
            }

            if (calculationData.MemberData2.FireResistanceData.ColumnMethod == FrResistanceColumnTableMethod.ByTableB ||
                calculationData.MemberData2.FireResistanceData.ColumnMethod == FrResistanceColumnTableMethod.ByTableAandByTableB)
            {

                var tableValues = new ResFireResistanceTableColumnBEC2();

                calculationData.Result.TableMethod.TableMethodColumn.B = tableValues;

                // Table B eccentricity limits are a quarter of the side, capped at 0.1; e.g. width
                // 0.3 gives 0.075 and width 0.5 gives 0.1.
                AxisZLimitHeight = Math.Min(widthSection*0.25,0.1);
                AxisYLimitHeight = Math.Min(heightSection * 0.25, 0.1);
                var internalForceULSYMeth = internalForceULSY as IResSecondOrderEffectOneDirEc2;
                // Slenderness per direction is Lambda divided by that direction's L0 ratio, or NaN
                // when the result has no second-order data. Math.Max returns NaN if either value
                // is NaN, and the result is rounded to one decimal.
                var lambdaYStab = (internalForceULSY is IResSecondOrderEffectOneDirEc2) ? (internalForceULSYMeth.Lambda) / FllOut_d : Double.NaN;
                var internalForceULSZMeth = internalForceULSZ as IResSecondOrderEffectOneDirEc2;
                var lambdaZStab = (internalForceULSZ is IResSecondOrderEffectOneDirEc2) ? (internalForceULSZMeth.Lambda) / FllOut_b : Double.NaN;

                var lambdaStab = Math.Max(lambdaYStab, lambdaZStab);
                lambdaStab = Math.Round(lambdaStab, 1);
                // Reported limit for slenderness: 30, raised to 80 when the Annex C curves are
                // used.
                double axisDistanceFctmax = 30.0;
                // N0ed_fi, Ac, fcd, As and fyd are the Table B inputs; fcd and fyd use
                // fire-combination partial factors.
                tableValues.N0ed_fi = internalForceULSY.Ned;
                tableValues.Ac = area;
                var maxFck = CssModelMaterialOperationsEC2.GetMinFck(calculationData.Section, calculationData.MaterialSetup, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                tableValues.fcd = CssModelMaterialOperationsEC2.GetMinFcd(calculationData.Section, MySetup.NA_Alphacc((this.MyProjectDataConcrete).CodeEN1992_2, maxFck),
                    MySetup.NA_2_4_2_4_1_gammac(CombinationType.ULSFire), calculationData.MaterialSetup, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                tableValues.As = RebarArea;
                tableValues.fyd = CssModelMaterialOperationsEC2.GetAverageFyd(calculationData.Section, MySetup.NA_2_4_2_4_1_gammaS(CombinationType.ULSFire));
                calculationData.Result.TableMethod.TableMethodColumn.B = tableValues;

                caclMaxCondition.SideDistance = Double.NaN;
                caclMaxCondition.AxisDistance = Double.NaN;
                caclMinCondition.SideDistance = Double.NaN;
                caclMinCondition.AxisDistance = Double.NaN;

                //ecc min for both direction
                var eccTmp = Math.Abs(Math.Sqrt(
                                          internalForceULSY.M0ed * internalForceULSY.M0ed +
                                          internalForceULSZ.M0ed * internalForceULSZ.M0ed) /
                                      tableValues.N0ed_fi);
                // The resultant-moment eccentricity is replaced by one direction's EccTot1i: the
                // larger of both for a square section, Z when wider than tall, Y when taller than
                // wide.
                if (widthSection.IsEqual(heightSection, 1e-6))
                {
                    eccTmp = Math.Max(internalForceULSY.EccTot1i, internalForceULSZ.EccTot1i);
                }
                else if (widthSection.IsGreater(heightSection, 1e-6))
                {
                    eccTmp = internalForceULSZ.EccTot1i;
                }
                else if (widthSection.IsLesser(heightSection, 1e-6))
                {
                    eccTmp = internalForceULSY.EccTot1i;
                }

                eccTmp = Math.Abs(eccTmp);

                double dimensionMinim = Math.Min(widthSection, heightSection);

                // An n above 0.7 is outside the tables, so a nonconformity is recorded and
                // distances stay NaN.
                if (tableValues.n.IsGreater(0.7))
                {
                    INonConformity nciMif = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistance_n).GUID).GetNonConformity();
                    calculationData.Result.NonConformityInSection.AddNonConformity(nciMif);
                }
                else
                {
                    // For limestone the table dimension is compared at 90 %, so a slightly smaller
                    // section still satisfies an entry.
                    var rectargleMargin = 1.0;
                    if (isLimeStone)
                        rectargleMargin = 0.9;

                    IList<Tuple<double, double>> A1 = null;
                    IList<Tuple<double, double>> A2 = null;
                    // The column selections and factors for n and omega feed both curve builders
                    // below.
                    var colOutL = BracketByRatio(tableValues.n, out double colOutLFactor);
                    var colOut = BracketByRatioWide(tableValues.omega, out double axisDistFctHolePerimeter);

                    // Slenderness above 30 switches to curves built from slenderness and
                    // eccentricity, records the Annex C nonconformity, and recomputes the
                    // eccentricity limits from a factor and cap returned by
                    // GetFireResistanceFactor.
                    if (lambdaStab.IsGreater(30))
                    {
                        axisDistanceFctmax = 80;
                        INonConformity nciTempTableInvalid2 = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceAnnexC).GUID).GetNonConformity();
                        calculationData.Result.NonConformityInSection.AddNonConformity(nciTempTableInvalid2);
                        var col2 = BracketBySize(lambdaStab, out double colLambda_11);
                        var colEcc = BracketByDepthRatio(eccTmp, dimensionMinim, out double colEccFactor);
                        var factorA = GetFireResistanceFactor(Math.Max(colEcc.Last(), 1), out double maxRectangle);

                        AxisZLimitHeight = Math.Min(widthSection * factorA, maxRectangle);
                        AxisYLimitHeight = Math.Min(heightSection * factorA, maxRectangle);

                        A1 = ComputeCurvePoints(dimensionMinim, colOut, colEcc, col2,
                            colOutL, colOutLFactor, colLambda_11, axisDistFctHolePerimeter, colEccFactor,
                            calculationData.Result.FireResistanceType);

                        A2 = ComputeCurvePoints(dimensionMinim, colOut, colEcc, col2,
                            colOutL, colOutLFactor, colLambda_11, axisDistFctHolePerimeter, colEccFactor,
                            FrResistanceType.R120);
                    }
                    else
                    {
                        // For slenderness of 30 or less, the curves come only from the n and omega
                        // selections.
                        A1 = CollectCurveRows(colOut, axisDistFctHolePerimeter,
                            colOutL, colOutLFactor,
                            calculationData.Result.FireResistanceType);
                        A2 = CollectCurveRows(colOut, axisDistFctHolePerimeter,
                            colOutL, colOutLFactor,
                            FrResistanceType.R120);

                    }

                    // An empty curve for the requested resistance means the section exceeds the
                    // available sizes, recorded as the ColumnLimit600 nonconformity.
                    if (A1.Count == 0)
                    {
                        INonConformity nciTempTableInvalid2 = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceColumnLimit600).GUID).GetNonConformity();
                        calculationData.Result.NonConformityInSection.AddNonConformity(nciTempTableInvalid2);
                    }

                    
                    int localPosMin = Int32.MaxValue;
                    bool limitTakenOver = false;
                    int col1Lenght = A1.Count;
                    limitTakenOver = false;
                    localPosMin = col1Lenght;
                    // The last entry fitting the smallest dimension wins; the index test always
                    // passes here. Example: margin 0.9, dimensions 0.2, 0.3, 0.4 and section 0.28
                    // pick 0.3, since 0.27 is at most 0.28.
                    for (int pos = 0; pos < A1.Count; pos++)
                    {
                        if (dimensionMinim.IsGreaterOrEqual(A1[pos].Item1*rectargleMargin,1e-10) && pos < col1Lenght)
                        {
                            limitTemperatureReductionFctH = A1[pos].Item1;
                            caclMaxCondition.SideDistance =
                                caclMinCondition.SideDistance = A1[pos].Item2;
                            limitTakenOver = true;
                        }
                    }
                    // When nothing fits, the first curve entry is used; an empty curve leaves NaN.
                    if (!limitTakenOver)
                    {
                        if (A1.Count > 0)
                        {
                            limitTemperatureReductionFctH = A1[0].Item1;
                            caclMaxCondition.SideDistance =
                                caclMinCondition.SideDistance = A1[0].Item2;
                            limitTakenOver = true;
                        }
                        else
                        {
                            limitTemperatureReductionFctH = Double.NaN;
                            caclMaxCondition.SideDistance =
                                caclMinCondition.SideDistance = Double.NaN;

                            limitTakenOver = false;
                        }
                    }

                    //tension limit curve
                    var col2Length = A2.Count;
                    // The R120 curve gives the axis distance, scanned the same way so the last
                    // fitting entry wins.
                    limitTakenOver = false;
                    localPosMin = col2Length;
                    for (int pos = 0; pos < A2.Count; pos++)
                    {
                        if (dimensionMinim.IsGreaterOrEqual(A2[pos].Item1*rectargleMargin,1e-10))
                        {
                            caclMaxCondition.AxisDistance =
                                caclMinCondition.AxisDistance = A2[pos].Item2;

                            limitTakenOver = true;
                            localPosMin = pos;
                        }
                    }

                    if (!limitTakenOver)
                    {
                        if (A2.Count > 0)
                        {
                            caclMaxCondition.AxisDistance =
                                caclMinCondition.AxisDistance = A2[0].Item2;
                            limitTakenOver = true;
                            localPosMin = 0;
                        }
                        else
                        {
                            caclMaxCondition.SideDistance =
                                caclMinCondition.SideDistance = Double.NaN;
                            limitTakenOver = false;
                            localPosMin = -1;
                        }
                    }

                    // The same tendon margin, limestone factor and high-strength adjustment as
                    // Table A are applied once here, without the repeat loop.
                    caclMinCondition.SideDistance = caclMaxCondition.SideDistance +
                                                    (existsPrestress ? 0.015 : 0.01);
                    caclMinCondition.AxisDistance = caclMaxCondition.AxisDistance +
                                                    (existsPrestress ? 0.015 : 0.01);

                    if (isLimeStone)
                    {
                        limitTemperatureReductionFctH *= 0.9;
                    }
                    if (!double.IsNaN(axisDistanceMult))
                    {
                        limitTemperatureReductionFctH +=
                            2.0*(axisDistanceMult - 1.0)*caclMaxCondition.SideDistance;
                        caclMinCondition.SideDistance *= axisDistanceMult;
                        caclMaxCondition.SideDistance *= axisDistanceMult;
                        caclMinCondition.AxisDistance *= axisDistanceMult;
                        caclMaxCondition.AxisDistance *= axisDistanceMult;
                    }
                }

                // Rounding and result rows follow the same rules as in Table A.
                limitTemperatureReductionFctH = FunctionRound(limitTemperatureReductionFctH);
                caclMaxCondition.AxisDistance = FunctionRound(caclMaxCondition.AxisDistance);
                caclMaxCondition.SideDistance = FunctionRound(caclMaxCondition.SideDistance);
                caclMinCondition.AxisDistance = FunctionRound(caclMinCondition.AxisDistance);
                caclMinCondition.SideDistance = FunctionRound(caclMinCondition.SideDistance);

                tableValues.Values.Add(new FireResistanceTableValue(TableValueType.DimensionOfColumnSmallDim,
                    dimensionMinim, limitTemperatureReductionFctH, 1.0, true));
                if (caclMaxCondition.HasBars || !caclMaxCondition.HasBars && !caclMinCondition.HasBars)
                {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistance, caclMaxCondition.Position,
                        caclMaxCondition.AdjustedValue,
                        1.0, true));
                }
                if (caclMinCondition.HasBars) {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistancePrestressed, caclMinCondition.Position,
                        caclMinCondition.AdjustedValue,
                        1.0, true));
                }

                if (caclMaxCondition.HasMeanDistance)
                {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistanceMax,
                        caclMaxCondition.AverageCover, caclMaxCondition.SideDistance,
                        1.0, true));
                }
                if (caclMinCondition.HasMeanDistance)
                {
                    tableValues.Values.Add(new FireResistanceTableValue(TableValueType.AxisDistanceMaxPrestressed,
                        caclMinCondition.AverageCover, caclMinCondition.SideDistance,
                        1.0, true));
                }

                // An infinite limit means the effective length is reported for Table B without a
                // restriction.
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.L0Fire, EffectiveLength, double.PositiveInfinity,1.0));
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.EccY, Math.Abs(internalForceULSY.EccTot1i), AxisYLimitHeight, 1.0));
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.EccZ, Math.Abs(internalForceULSZ.EccTot1i), AxisZLimitHeight, 1.0));
                tableValues.AssumptionValues.Add(new FireResistanceTableValue(TableValueType.LambdaFire, lambdaStab, axisDistanceFctmax, 1.0));
            }


            // Any tendon records the prestressed-distance nonconformity, whichever table ran.
            if (caclMinCondition.BarCount > 0)
            {
                INonConformity nciTempRebarT = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistancePrestressedReinforcementDistance).GUID).GetNonConformity();
                calculationData.Result.NonConformityInSection.AddNonConformity(nciTempRebarT);
            }
            // The smaller Position of the groups present (bars, or bars and tendons as in the
            // result rows) is tested against 0.07.
            double configMaxCondition = Double.NaN;
            if (caclMaxCondition.HasBars || !caclMaxCondition.HasBars && !caclMinCondition.HasBars)
            {
                configMaxCondition = caclMaxCondition.Position;

            }
            if (caclMinCondition.HasBars)
            {
                if (double.IsNaN(configMaxCondition))
                {
                    configMaxCondition = caclMinCondition.Position;
                }
                else
                {
                    configMaxCondition = Math.Min(configMaxCondition, caclMinCondition.Position);
                }
            }
            if (!double.IsNaN(configMaxCondition))
            {
                if (configMaxCondition.IsGreater(0.07, 1e-6))
                {
                    INonConformity nciTempTableInvalid2 = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceMaxDist70).GUID).GetNonConformity();
                    calculationData.Result.NonConformityInSection.AddNonConformity(nciTempTableInvalid2);
                }
            }

            // Every run that reaches the end records the table-method nonconformity; the early
            // returns skip it.
            var nciTempTableInvalid = MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceTableMethod).GUID).GetNonConformity();
            calculationData.Result.NonConformityInSection.AddNonConformity(nciTempTableInvalid);
        }

        #endregion
    }
}
