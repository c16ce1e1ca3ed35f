/*
 * Computes Eurocode 2 shear-strut quantities for one section check of this partial calculator
 * class. CalculateShearStrutFactor runs shear stirrups, bent-up bars and then torsion stirrups
 * through an axial-loading response. It keeps the highest ratio of reinforcement stress to
 * characteristic yield and writes the governing stress to Result.sigmawd. From that ratio and the
 * national annex it chooses the ni1 coefficient and whether the tension chord is reduced.
 * CalculateAlphaCw and GetConcreteDesignStrength feed the maximum shear reinforcement check. That
 * check reads the ni1 already stored on the result, so that value must be in place before it runs.
 */
using GALVENO;
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Mathematics;
using GALVENO.StructModel.Libraries.CrossSection.Reinforcement;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.SubDataModel;
using GALVENO.SubDataModel.Common;
using GALVENO.Services;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckShearBaseEC2 : CalculatorULSBaseEC2
    {
        /// <summary>
        /// Returns ni1 and sets reduceTensionChord. isTensionChordReduction changes the angle term
        /// to its square root and is also passed on to both response calculations.
        /// </summary>
        double CalculateShearStrutFactor(ShearCheckContext inputContext, ref bool reduceTensionChord, bool isTensionChordReduction)
        {
            // The concrete strength at the step's time and member age is used here only to pick
            // ni1 at the end.
            double fck = (inputContext.StepState.StressStrainDiagram.Material as IMatConcreteECEN).Fck_t(inputContext.StepState.Time, inputContext.DesignMemberAge, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());

            StirrupSettings stirrupSettings = new StirrupSettings(StirrupType.V, inputContext.VirtualStress, ((ResOneCombiBase)inputContext.Result).Fd.GetShearDirection());
            // The characteristic and design averages of the V stirrups give the fallback ratio
            // fywd/fywk, used when a response calculation returns false.
            double averageFywk = CssModelMaterialOperationsEC2.GetAverageFywk(inputContext.Cssdoc, stirrupSettings);
            double averageFywd = CssModelMaterialOperationsEC2.GetAverageFywd(inputContext.Cssdoc, stirrupSettings, MySetup.NA_2_4_2_4_1_gammaS(inputContext.CombinationType));

            // This is the tangent of Result.theta, taken as its square root under tension chord
            // reduction, so 4 becomes 2. Within this method it only enters the torsion term below.
            double cotg = Math.Tan(inputContext.Result.theta);
            if (isTensionChordReduction) cotg = Math.Sqrt(cotg);

            // A separate torsion result carrying the same design forces is filled by
            // CrossSectionTorsionProperties, so ak and asw are available for the torsion pass.
            ResULSTorsionOneCombiEC2 resULSTorsionOneCombiEC2 = new ResULSTorsionOneCombiEC2(MyProjectDataConcrete.CodeType, inputContext.CombinationType);
            ((ResOneCombiBase)resULSTorsionOneCombiEC2).Fd = ((ResOneCombiBase)inputContext.Result).Fd;
            CssModelOperationsEC2.CrossSectionTorsionProperties(inputContext.Cssdoc, inputContext.SectionStress, MySetup as ICalculationSetup, inputContext.CombinationType, ref resULSTorsionOneCombiEC2);
            // Maps each component to its extra elongation. The response calculation fills it, the
            // shear pass writes the summed values back, and the torsion pass reads them again.
            IDictionary< ISectCompModel,double> maxConcreteStressMap = new Dictionary<ISectCompModel, double>();
            // Holds the largest stress to characteristic yield ratio found so far, which is
            // compared against 0.8 below.
            double maxSigmaWD = 0;

            double alfacw = GetStrengthReductionFactor(inputContext.Cssdoc, inputContext.CalcInputParam, inputContext.Result, MySetup);
            // A NaN reduction factor is treated as 1, so ved goes into the response calculation
            // unscaled.
            if (double.IsNaN(alfacw)) alfacw = 1;

            double maxTensionChordElongation = 0;
            // When this returns true, each component gets a stress from its own elongation.
            // Otherwise the outer else branch uses the design to characteristic ratio instead.
            if (GALVENO.Services.Concrete.ServicePoint.Calculations.Calculation.CalculateResponseOfShearreinforcemntForAxialLoading(CssModelStirrupOperations.Selection(inputContext.Cssdoc, stirrupSettings), inputContext.Cssdoc.Items.OfType<IBentUpComponent>(), inputContext.Cssdoc, stirrupSettings,
                inputContext.Result.alpha, inputContext.Result.theta, inputContext.Result.z, MySetup.BentUpBarsReduction, maxConcreteStressMap, inputContext.Result.ved / alfacw, isTensionChordReduction, ref maxTensionChordElongation))
            {
                foreach (var scm in inputContext.Cssdoc.Items.OfType<IStirrupCompModel>())
                {
                    double sigmaWD = 0;
                    if (scm.ShearCheck)
                    {
                        // The elongation is the common maximum plus the component's own map entry,
                        // so 0.001 plus 0.0005 gives 0.0015.
                        var tensionChordElongation = maxTensionChordElongation;
                        double tempTensionChordElongation;
                        if (maxConcreteStressMap.TryGetValue(scm, out tempTensionChordElongation)) tensionChordElongation += tempTensionChordElongation;
                        sigmaWD = scm.StressStrainDiagram.GetStress(tensionChordElongation);
                        // The sum is written back so the torsion pass builds on the shear
                        // elongation of the same stirrup.
                        maxConcreteStressMap[scm] = tensionChordElongation;
                    }
                    // A zero fywk skips the ratio rather than dividing by it. Stirrups without
                    // ShearCheck carry sigmaWD 0 and cannot raise the maximum.
                    if (!averageFywk.IsZero(1E-9))
                    {
                        double parialCheck = sigmaWD / averageFywk;
                        // Because a strictly greater value is required, the first component to
                        // reach a given maximum keeps its stress in sigmawd.
                        if (parialCheck.IsGreater(maxSigmaWD, 1E-10))
                        {
                            inputContext.Result.sigmawd = sigmaWD;
                            maxSigmaWD = parialCheck;
                        }
                    }
                }
                // Bent-up bars have no check flag, so each of them is evaluated and its summed
                // elongation is stored back in the map.
                foreach (IBentUpComponent bent in inputContext.Cssdoc.Items.OfType<IBentUpComponent>())
                {
                    double tensionChordElongation = maxTensionChordElongation;
                    double max;
                    if (maxConcreteStressMap.TryGetValue(bent, out max)) tensionChordElongation += max;

                    maxConcreteStressMap[bent] = tensionChordElongation;

                    double sigmaWD = bent.StressStrainDiagram.GetStress(tensionChordElongation);
                    // The bar's own Fyk is the denominator, unlike stirrups, which use the common
                    // average fywk.
                    double averageFyd = (bent.StressStrainDiagram.Material as GALVENO.StructModel.Libraries.Material.ECEN.IMatReinforcementECEN).Fyk;
                    if (!averageFyd.IsZero(1E-9))
                    {//Aw of bent-up bar on Z will contribute to the shear strength
                     // see 6.2.3/6
                        double partialCheck = sigmaWD / averageFyd;
                        if (partialCheck.IsGreater(maxSigmaWD, 1E-10))
                        {
                            inputContext.Result.sigmawd = sigmaWD;
                            maxSigmaWD = partialCheck;
                        }
                    }
                }
                {   //Max stress check - torsion
                    // The torsion term is |Mx| times the angle term divided by 2 ak. It stays 0
                    // when ak or asw is zero. For example, Mx 100, an angle term of 1 and ak 0.5
                    // give 100.
                    double strutAngle = 0;
                    if (!resULSTorsionOneCombiEC2.ak.IsZero(1E-9) && !resULSTorsionOneCombiEC2.asw.IsZero(1E-9))
                    {
                        strutAngle = Math.Abs(((ResOneCombiBase)inputContext.Result).Fd.Mx) * cotg / (2.0 * resULSTorsionOneCombiEC2.ak);
                    }
                    StirrupSettings stirrupSettingsTorsion = new StirrupSettings(StirrupType.T, inputContext.VirtualStress, ((ResOneCombiBase)inputContext.Result).Fd.GetShearDirection());
                    // The second pass uses torsion stirrups, no bent-up bars and the same map, so
                    // shear elongations add to the torsion response.
                    if (GALVENO.Services.Concrete.ServicePoint.Calculations.Calculation.CalculateResponseOfShearreinforcemntForAxialLoading(CssModelStirrupOperations.Selection(inputContext.Cssdoc, stirrupSettingsTorsion), null/* not needed*/, inputContext.Cssdoc, stirrupSettingsTorsion,
                        inputContext.Result.alpha, inputContext.Result.theta, inputContext.Result.z, MySetup.BentUpBarsReduction, maxConcreteStressMap, strutAngle, isTensionChordReduction, ref maxTensionChordElongation))
                    {
                        foreach (var scm in inputContext.Cssdoc.Items.OfType<IStirrupCompModel>())
                        {
                            double sigmaWD = 0;
                            if (scm.TorsionCheck)
                            {
                                var tensionChordElongation = maxTensionChordElongation;
                                double tempMaxTensionChordElongation;
                                if (maxConcreteStressMap.TryGetValue(scm, out tempMaxTensionChordElongation)) tensionChordElongation += tempMaxTensionChordElongation;
                                // Unlike the shear pass, this pass reads the map entry but does
                                // not write the sum back.
                                sigmaWD = scm.StressStrainDiagram.GetStress(tensionChordElongation);
                            }
                            if (!averageFywk.IsZero(1E-9))
                            {
                                double parialCheck = sigmaWD / averageFywk;
                                if (parialCheck.IsGreater(maxSigmaWD, 1E-10))
                                {
                                    inputContext.Result.sigmawd = sigmaWD;
                                    maxSigmaWD = parialCheck;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the fallback when the torsion response returns false, and it
                        // replaces any maximum found in the shear pass.
                        maxSigmaWD = averageFywd / averageFywk;
                        inputContext.Result.sigmawd = averageFywd;
                    }
                }
            }
            else
            {
                maxSigmaWD = averageFywd / averageFywk;
                inputContext.Result.sigmawd = averageFywd;
            }

            double ni1 = 0;
            reduceTensionChord = false;

            // A ratio at or above 0.8 takes the first branch. For example, a stress of 400 against
            // an fywk of 500 gives exactly 0.8.
            if (maxSigmaWD.IsGreaterOrEqual(0.8, 1E-10))
            {
                // PT_2010 uses the 6.2.3(3) coefficient in both branches. Other annexes use the
                // 6.2.2(6) coefficient here.
                if (MySetup.AnnexCode == NationalAnnexCode.PT_2010)
                {
                    ni1 = MySetup.NA_6_2_3_3_CoeffNi1(fck, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck), MyProjectDataConcrete.CodeEN1992_2, inputContext.Result.alpha);
                }
                else
                {
                    ni1 = MySetup.NA_6_2_2_6_CoeffNi(fck, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck));
                    if (MySetup.AnnexCode == NationalAnnexCode.FINLAND_2007)
                    {
                        // When the setup value at index 31 is flagged IsNad, ni1 is scaled by 1 -
                        // cos(alpha). An alpha of pi/2 leaves it unchanged, and pi/4 keeps about
                        // 0.29 of it.
                        if (((MySetup as CalculationSetup).ValuesArray[31] as SetupValueBaseEc).IsNad)
                        {
                            ni1 *= 1 - Math.Cos(inputContext.Result.alpha);
                        }
                    }
                }
            }
            else
            {
                // Below 0.8 the tension chord is reduced. Under PT_2010 the flagged setup value at
                // index 31 cancels that reduction.
                reduceTensionChord = true;

                ni1 = MySetup.NA_6_2_3_3_CoeffNi1(fck, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck), MyProjectDataConcrete.CodeEN1992_2, inputContext.Result.alpha);
                if (MySetup.AnnexCode == NationalAnnexCode.PT_2010)
                {
                    if (((MySetup as CalculationSetup).ValuesArray[31] as SetupValueBaseEc).IsNad)
                    {
                        reduceTensionChord = false;
                    }
                }
            }

            return ni1;
        }

        /// <summary>
        /// Returns 0 and passes the NaN out when the transformed axial stress is NaN. Otherwise the
        /// annex function gets the stress, fcd, fck, alphaCC and whether any tendon exists.
        /// </summary>
        double CalculateAlphaCw(ShearCheckContext inputContext, out double transformedAxialStress)
        {
            double fck_t = (inputContext.StepState.StressStrainDiagram.Material as IMatConcreteECEN).Fck_t(inputContext.StepState.Time, inputContext.DesignMemberAge, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            double alphaCC = MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck_t);
            transformedAxialStress = CalcTransformedAxialStress(inputContext);
            if (double.IsNaN(transformedAxialStress))
            {
                return 0;
            }
            double fcd_t = GetConcreteDesignStrength(inputContext, alphaCC);
            bool hasTendon = ((IEnumerable<ISectCompModel>)inputContext.Cssdoc.Items).Any(DelegateCache.ShearPredicates.IsTendon);
            return MySetup.NA_6_2_3_3_AlphaCw(transformedAxialStress, fcd_t, fck_t, alphaCC, hasTendon);
        }

        double GetConcreteDesignStrength(ShearCheckContext inputContext, double alphaCC)
        {
            // Both fatigue combination types use the fatigue design strength instead of the
            // time-dependent one.
            if (inputContext.CombinationType == CombinationType.Fatigue || inputContext.CombinationType == CombinationType.FatigueSimplified)
            {
                double k1 = MySetup.NA_6_8_7_1_K1();
                double ageAtLoading;
                bool hasAge = inputContext.CalcInputParam.MemberData.GetTimeAxis(inputContext.CalcInputParam.DesignMemberTimeAxisIndex).AgeAtLastConstructionStage(inputContext.StepState.Phase.Value, out ageAtLoading);
                MatConcreteECEN concrete = inputContext.StepState.StressStrainDiagram.Material as MatConcreteECEN;
                double gammaC = MySetup.NA_2_4_2_4_1_gammac(inputContext.CombinationType);
                // Without a last construction stage age, the loading age defaults to 90 days in
                // system units.
                double loadingAge = hasAge ? ageAtLoading : Conversions.DaysToSystem(90.0);
                bool highStrength = MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete();
                // The fck divisor passed to FcdFat is 250, or 400 under the German annex.
                double fckDivisor = MySetup.AnnexCode != NationalAnnexCode.GERMANY_2011 ? 250.0 : 400.0;
                return concrete.FcdFat(alphaCC, gammaC, loadingAge, k1, highStrength, fckDivisor);
            }
            return (inputContext.StepState.StressStrainDiagram.Material as IMatConcreteECEN).Fcd_t(alphaCC, MySetup.NA_2_4_2_4_1_gammac(inputContext.CombinationType), inputContext.StepState.Time, inputContext.DesignMemberAge, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
        }

        /// <summary>
        /// Runs only when the MaxShearReinfPercBeam setting is on. A nonconformity is added when
        /// the actual shear reinforcement percentage exceeds the allowed maximum by more than the
        /// limit.
        /// </summary>
        void CheckMaxShearReinforcementPercentage(ShearCheckContext i, bool isTensionChordReduction)
        {
            if(MySetup.MaxShearReinfPercBeam)
            {
                double averageFyd = CssModelMaterialOperationsEC2.GetAverageFyd(i.Cssdoc, MySetup.NA_2_4_2_4_1_gammaS(i.CombinationType));
                double fck_t = (i.StepState.StressStrainDiagram.Material as IMatConcreteECEN).Fck_t(i.StepState.Time, i.DesignMemberAge, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double fcd_t = GetConcreteDesignStrength(i, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck_t));
                double cotTheta = Math.Tan(i.Result.theta);
                if (isTensionChordReduction) cotTheta = Math.Sqrt(cotTheta);
                // The angle term times 1/mHalf equals cot²/(cot²+1). A cot of 2 gives an mHalf of
                // 2.5 and a factor of 0.8. A tangent of 0 makes 1/cot infinite, the factor 0 and
                // the check skipped.
                double mHalf = cotTheta + 1.0 / cotTheta;
                double transformedAxialStress;
                // This uses Result.ni1 as stored. If alphaCw returns 0 for a NaN axial stress, the
                // maximum is 0 and the comparison below is skipped.
                double maxShearStrength = CalculateAlphaCw(i, out transformedAxialStress) * i.Result.ni1 *
                                        fcd_t / averageFyd * cotTheta / mHalf;
                double actualShearPercentage = CheckDetailingBaseEC2.CalcShearReinforcementPercentage(i.Cssdoc, i.VirtualStress, ((ResOneCombiBase)i.Result).Fd.GetShearDirection(), i.Result.bw, MySetup);
                if(!maxShearStrength.IsZero(1E-6))
                {
                    double percentage = Math.Abs(actualShearPercentage / maxShearStrength);
                    // The ratio is capped at MaxDisplayCheckValue before comparison. With a limit
                    // of 1.0, a ratio of 1.2 adds the nonconformity.
                    percentage = Math.Min(((IConcSetup)MySetup).MaxDisplayCheckValue, percentage);
                    if(percentage.IsGreater(((IConcSetup)MySetup).LimitCheckValue, 1E-6))
                    {
                        // The issue is looked up by the GUID of the max shear reinforcement
                        // percentage type and attached to the result's section nonconformities.
                        GALVENO.Services.NonConformity.INonConformity nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMaxShearReinfPercentageECEN).GUID).GetNonConformity();
                        ((ResOneCombiBase)i.Result).NonConformityInSection.AddNonConformity(nonConformity);
                    }
                }
            }
        }
    }
}
