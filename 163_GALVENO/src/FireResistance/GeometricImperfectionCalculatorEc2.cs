/*
 * Computes the geometric imperfection check for a Eurocode 2 concrete column section.
 * CalculateGeometricImperfection reads the column data and internal forces, then either adds a
 * user-supplied equivalent load or derives an inclination and eccentricity for each direction.
 * Each direction's result is filled by an InitResult method, given its inclination and
 * eccentricity by ApplyGeometricImperfection, and then cut or scaled by DistributeEccentricities
 * so the imperfection acts only in the chosen direction. When the section has a non-zero product
 * of inertia, the same steps run again along the principal axes, and MergeRotatedResults maps the
 * principal moment increments back to y and z. CheckMinimumEccentricity is a separate static
 * helper that flags a second-order result whose combined eccentricity stays below the minimum.
 */
namespace FireResistance
{
    using GALVENO;
    using GALVENO.Analysis;
    using GALVENO.Common;
    using GALVENO.Mathematics;
    using GALVENO.Services.Concrete;
    using GALVENO.Services.Concrete.Ec2;
    using GALVENO.Services.Concrete.SectionModel;
    using GALVENO.Services.Concrete.ServicePoint.Calculations;
    using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
    using GALVENO.Services.MemberData.Concrete;
    using GALVENO.Services.MemberData.Concrete.Ec2;
    using GALVENO.Services.NonConformity;
    using GALVENO.Services.NonConformity.Concrete.Ec2;
    using GALVENO.Services.Setup;
    using GALVENO.Services.Setup.Concrete;
    using GALVENO.Services.Setup.Concrete.Ec2;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    internal class GeometricImperfectionCalculatorEc2 : CalculatorBaseEC2, ICheck, ICombinationCheckFactory
    {
        /// <summary>
        /// Besides the shared setup and project data, the base class receives a new ValidatorEC2
        /// built from the same four arguments.
        /// </summary>
        public GeometricImperfectionCalculatorEc2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory) :
            base(setup, projectDataConcrete, projectData, modelFactory, new global::GALVENO.Concrete.Calculations.ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory))
        {
        }

        /// <summary>
        /// The check always runs on the SLS section model with the default load type; only the
        /// combination type varies.
        /// </summary>
        public GALVENO.Results.Checks.IResultCheckBase CreateCheck(ICalculationInputParam inputParam, CombinationType combinationType)
        {
            return this.CalculateGeometricImperfection(inputParam, ReinfSectModelType.SLS, combinationType, default(LoadType));
        }

        /// <summary>
        /// Fills AlphaH, AlphaM, Thetai, Ecci and EccDiff on one directional result. Length, M,
        /// BuildingLenght, EffectConsidered, L0 and Ecc11 must already be set, which the InitResult
        /// methods do.
        /// </summary>
        internal static void ApplyGeometricImperfection(ResGeomImperfectionEc2OneDir result, IConcSetupECEN setup, bool isEn1992_2)
        {
            // For EN 1992-2 only the member length reduces the inclination and AlphaM stays 1. For
            // example, Length 16 gives 2/4 = 0.5, while Length 0 gives infinity, which the Min
            // clamps to 1.
            if (isEn1992_2)
            {
                result.AlphaH = System.Math.Min(1, 2 / System.Math.Sqrt(result.Length));
                result.AlphaM = 1;
            }
            else
            {
                // By default one member and the member length are used; for buildings the member
                // count M and the total building length replace them.
                int numberOfMembers = 1;
                double length = result.Length;
                if (result.EffectConsidered == EffectConsideredType.Buildings)
                {
                    numberOfMembers = result.M;
                    length = result.BuildingLenght;
                }

                // AlphaH is clamped to the range [2/3, 1]. Length 4 gives 2/2 = 1, and length 16
                // gives 0.5, which is raised to 2/3.
                result.AlphaH = System.Math.Min(1, System.Math.Max((2.0 / 3.0), 2 / System.Math.Sqrt(length)));
                // With one member AlphaM = sqrt(0.5 * 2) = 1; with four members it is sqrt(0.5 *
                // 1.25), about 0.79.
                result.AlphaM = System.Math.Sqrt(((0.5 * (1 + (1 / (double)numberOfMembers)))));
            }

            // Thetai is the base inclination from the national-annex setup times both reduction
            // factors.
            result.Thetai = setup.NA_5_2_5_Theta0() * result.AlphaH * result.AlphaM;
            int sign = GALVENO.Mathematics.Tools.Sign(result.Ecc11);
            // The eccentricity is half the effective length times the inclination and takes the
            // sign of Ecc11. For example, Thetai 0.005 and L0 4 give 0.01.
            result.Ecci = (sign * result.Thetai) * (result.L0 / 2);

            // 1-D
            result.EccDiff = result.Ecci;
        }

        /// <summary>
        /// Returns the radius of gyration about y from the ideal characteristics of the given
        /// components, using the chosen modulus type.
        /// </summary>
        internal static double GetIdealRgy(IEnumerable<ISectCompModel> components, IEnumerable<ISectCompModel> reinforcement, EModulusType modulusType)
        {
            return CssCharsCalculator.GetIdealCharacteristics(components, modulusType).Rgy;
        }

        /// <summary>
        /// Returns the radius of gyration about z from the ideal characteristics of the given
        /// components, using the chosen modulus type.
        /// </summary>
        internal static double GetIdealRgz(IEnumerable<ISectCompModel> components, IEnumerable<ISectCompModel> reinforcement, EModulusType modulusType)
        {
            return CssCharsCalculator.GetIdealCharacteristics(components, modulusType).Rgz;
        }

        /// <summary>
        /// A null characteristics object yields 0. An angle within 1E-09 of zero returns the stored
        /// value without building a rotated copy.
        /// </summary>
        internal static double GetRotatedRgy(GALVENO.Geometry2D.SectModelCalcChar characteristics, double angle)
        {
            if (characteristics == null)
            {
                return 0;
            }

            if (angle.IsZero(1E-09))
            {
                return characteristics.Rgy;
            }
            else
            {
                return characteristics.GetRotated(angle).Rgy;
            }
        }

        /// <summary>
        /// Mirrors GetRotatedRgy for the z radius of gyration, with the same null and
        /// near-zero-angle shortcuts.
        /// </summary>
        internal static double GetRotatedRgz(GALVENO.Geometry2D.SectModelCalcChar characteristics, double angle)
        {
            if (characteristics == null)
            {
                return 0;
            }

            if (angle.IsZero(1E-09))
            {
                return characteristics.Rgz;
            }
            else
            {
                return characteristics.GetRotated(angle).Rgz;
            }
        }

        /// <summary>
        /// Returns the principal axes angle in radians, computed as half the arctangent of
        /// 2*Dyz/(Iz - Iy). For example, Iy 2, Iz 4 and Dyz 1 give atan(1)/2 = PI/8. A non-zero Dyz
        /// with equal Iy and Iz divides to infinity and gives ±PI/4.
        /// </summary>
        internal static double GetPrincipalAxesAngle(GALVENO.Geometry2D.SectModelCalcChar characteristics)
        {
            if (characteristics == null)
            {
                return 0;
            }

            // A zero product of inertia means y and z are already principal axes, so no rotation
            // is reported.
            if (characteristics.Dyz.IsZero(1E-09))
            {
                return 0;
            }
            else
            {
                return (System.Math.Atan((2 * characteristics.Dyz) / (characteristics.Iz - characteristics.Iy)) / 2);
            }
        }

        /// <summary>
        /// Builds the full imperfection result for one combination. It can return early with a
        /// result showing no imperfection, or return null when no section model can be built.
        /// </summary>
        internal GALVENO.Results.Checks.IResultCheckBase CalculateGeometricImperfection(ICalculationInputParam inputParam, ReinfSectModelType modelType, CombinationType combinationType, LoadType loadType)
        {
            IColumnDataEc2 columnData = ((inputParam.MemberData as IConcreteMemberDataEc2).GetColumnData(inputParam.DesignMemberSpanIndex) as IColumnDataEc2);
            InputValue imperfectionsInput = columnData.ImperfectionsInput;
            var loadsInSection = inputParam.InternalForces;
            // Force and RecalculatedForce start as the same object; every later branch replaces
            // RecalculatedForce with a new InternalForce before changing moments, so Force itself
            // is not altered.
            var force = inputParam.InternalForces.GetInternalForces(combinationType, loadType, 2.4192e+06);

            var result = new ResGeomImperfectionEc2(combinationType)
            {
                CalculatorId = typeof(GeometricImperfectionCalculatorEc2).GUID,
                Force = force,
                RecalculatedForce = force,
                ImperfectionsInput = imperfectionsInput
            };

            // The result returns unchanged only when SLS imperfections are off and the
            // imperfection input is disabled; either setting alone lets the calculation go on.
            if (!columnData.GeometricImperfectionsSLS)
            {
                if (columnData.ImperfectionsInput == InputValue.Disabled)
                {
                    return result;
                }
            }

            // Without internal forces, an empty force is reported as the recalculated force.
            if (force == null)
            {
                result.RecalculatedForce = new InternalForce();
                return result;
            }

            // User-defined imperfections: the EQU internal forces act as the extra moments, and no
            // section model is built on this path.
            if (imperfectionsInput == InputValue.Enabled)
            {
                var equForce = loadsInSection.GetInternalForces(combinationType, LoadType.EQU, 2.4192e+06);
                var userResultY = new ResGeomImperfectionEc2OneDir()
                {
                    Ned = force.N,
                    Med1 = force.My
                };
                var userResultZ = new ResGeomImperfectionEc2OneDir()
                {
                    Ned = force.N,
                    Med1 = force.Mz
                };

                result.RecalculatedForce = new InternalForce(force);

                if (equForce != null)
                {
                    // With zero axial force no eccentricity can be derived from a moment, so both
                    // are set to zero while the moments are still increased below.
                    if (force.N.IsZero(1E-09))
                    {
                        userResultY.Ecci = userResultY.EccDiff = 0;
                        userResultZ.Ecci = userResultZ.EccDiff = 0;
                    }
                    else
                    {
                        // Eccentricity is the EQU moment over the axial force, taken as a
                        // magnitude and given the sign of Ecc11. For example, My 50 and N -1000
                        // give 0.05.
                        userResultY.Ecci = userResultY.EccDiff = System.Math.Abs(equForce.My / -force.N) * GALVENO.Mathematics.Tools.Sign(userResultY.Ecc11);
                        userResultZ.Ecci = userResultZ.EccDiff = System.Math.Abs(equForce.Mz / -force.N) * GALVENO.Mathematics.Tools.Sign(userResultZ.Ecc11);
                    }

                    // The EQU moment magnitude is added in the sign of the existing moment, so it
                    // always increases the moment's absolute value. For example, My -80 and EQU My
                    // 20 give -100.
                    result.RecalculatedForce.My += System.Math.Abs(equForce.My) * GALVENO.Mathematics.Tools.Sign(result.RecalculatedForce.My);
                    result.RecalculatedForce.Mz += System.Math.Abs(equForce.Mz) * GALVENO.Mathematics.Tools.Sign(result.RecalculatedForce.Mz);
                }

                result.ResultY = userResultY;
                result.ResultZ = userResultZ;
                result.CheckValue = System.Math.Max(userResultY.CheckValue, userResultZ.CheckValue);
                return result;
            }

            // Exactly zero axial force only records a non-conformity here; the calculation still
            // continues.
            if (force.N == 0)
            {
                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(NormalForceIsZero).GUID).GetNonConformity();
                result.NonConformityInSection.AddNonConformity(nonConformity);
            }

            MatDiagramConcreteParam diagramParam;
            diagramParam = new MatDiagramConcreteParam(inputParam.MemberData, inputParam.DesignMemberTimeAxisIndex, inputParam.CheckTime,
                inputParam.Section, null, null, 0, 0, default(TypeOfAnchorageZoneData));
            IReinforcedSectModel sectModel = ModelFactory.GetModel(modelType, inputParam.ReinfSection, diagramParam, false);

            // A missing section model aborts with null rather than a result object.
            if (sectModel == null)
            {
                return null;
            }

            bool isEn1992_2 = MyProjectDataConcrete.CodeEN1992_2;

            // Polygons and reinforcement together give the ideal section properties, but the later
            // per-direction steps use only the polygons.
            IEnumerable<ICssPolygonCompModel> polygons = sectModel.Items.OfType<ICssPolygonCompModel>();
            IEnumerable<IReinforcementComponent> reinforcement = sectModel.Items.OfType<IReinforcementComponent>();
            result.MainAxesAngle = 0;
            List<ISectCompModel> components = polygons.ToList<ISectCompModel>();
            components.AddRange(reinforcement.ToList<ISectCompModel>());

            GALVENO.Geometry2D.SectModelCalcChar characteristics = CssCharsCalculator.GetIdealCharacteristics(components, MySetup.ModulusType);

            // A non-zero Dyz means the section is not symmetric about y or z, so its principal
            // axes angle is stored and later drives the rotated calculation.
            if (!(characteristics.Dyz.IsZero(1E-09))) // !sym
            {
                double angle = GetPrincipalAxesAngle(characteristics);
                result.MainAxesAngle = angle;
            }
            else if (characteristics.Iy.IsEqual(characteristics.Iz, 1E-10))
            {
                // biaxially symmetrical
                result.BiaxiallySymmetrical = true;
            }

            var resultY = new ResGeomImperfectionEc2OneDir();
            InitResultY(polygons, force, columnData, resultY);
            ApplyGeometricImperfection(resultY, MySetup, isEn1992_2);

            var resultZ = new ResGeomImperfectionEc2OneDir();
            InitResultZ(polygons, force, columnData, resultZ);
            ApplyGeometricImperfection(resultZ, MySetup, isEn1992_2);

            // Distribution runs after both directions have their full eccentricity, because it
            // compares the two sides and may zero or scale either EccDiff.
            DistributeEccentricities(polygons, resultY, resultZ, MySetup.ImperfectionDirection, MySetup, 0);

            // Ecci is overwritten with the distributed EccDiff so the reported eccentricity
            // matches the one actually applied.
            resultY.Ecci = resultY.EccDiff;
            resultZ.Ecci = resultZ.EccDiff;
            result.ResultY = resultY;
            result.ResultZ = resultZ;
            // M0ed comes from each directional result once its eccentricity is final; this force
            // is replaced again below if the section is rotated.
            result.RecalculatedForce = new InternalForce(force.N, resultY.M0ed, resultZ.M0ed);
            result.CheckValue = System.Math.Max(resultY.CheckValue, resultZ.CheckValue);
            result.LimitCheckValue = MySetup.LimitCheckValue;

            if (result.MainAxesAngle.IsZero(1E-09))
            {
                result.Result1 = null;
                result.Result2 = null;
            }
            else
            {
                // Along principal axis 1 the moment is the y component of the force rotated by the
                // negative of the principal angle.
                var result1 = new ResGeomImperfectionEc2OneDir();
                InitResult1(polygons, force, columnData, result.MainAxesAngle, result1);
                ApplyGeometricImperfection(result1, MySetup, isEn1992_2);

                var result2 = new ResGeomImperfectionEc2OneDir();
                InitResult2(polygons, force, columnData, result.MainAxesAngle, result2);
                ApplyGeometricImperfection(result2, MySetup, isEn1992_2);

                // The distribution rule is applied in the principal frame, and the rotated
                // characteristics are used for the slenderness comparison.
                DistributeEccentricities(polygons, result1, result2, MySetup.ImperfectionDirection, MySetup, result.MainAxesAngle);

                result1.Ecci = result1.EccDiff;
                result2.Ecci = result2.EccDiff;
                result.Result1 = result1;
                result.Result2 = result2;

                // Only the moment increments (M0ed minus Med1) along axes 1 and 2 are rotated back
                // by the principal angle into y and z components.
                InternalForce rotatedDiff = new InternalForce() { My = result1.M0ed - result1.Med1, Mz = result2.M0ed - result2.Med1, N = 0, Qy = 0, Qz = 0, Mx = 0 }.RotateByX(result.MainAxesAngle);

                // MergeRotatedResults replaces result.ResultY and ResultZ with clones holding
                // eccentricities derived from the rotated increments.
                MergeRotatedResults(rotatedDiff, force, result, resultY, resultZ);

                // The local variables are pointed at the merged clones so the recalculated force
                // uses their M0ed values.
                resultY = result.ResultY as ResGeomImperfectionEc2OneDir;
                resultZ = result.ResultZ as ResGeomImperfectionEc2OneDir;
                result.ResultY = resultY;
                result.ResultZ = resultZ;
                result.RecalculatedForce = new InternalForce(force.N, resultY.M0ed, resultZ.M0ed);
                // For rotated sections the check value comes from the principal-axis results, not
                // from y and z.
                result.CheckValue = System.Math.Max(result1.CheckValue, result2.CheckValue);
            }

            return result;
        }

        /// <summary>
        /// Sets the flag and adds the non-conformity at most once. The z direction is examined only
        /// when the y direction did not already trigger.
        /// </summary>
        internal static void CheckMinimumEccentricity(IConcSetupECEN setup, ResGeomImperfectionEc2OneDir resultY, ResGeomImperfectionEc2OneDir resultZ, ResSecondOrderEffectEc2 secondOrderResult)
        {
            bool isMinEccentricityUsed = false;

            // In Code mode the first-order eccentricity plus the imperfection eccentricity is
            // compared with EccMin, within a 1E-05 tolerance. Any infinite term skips the test for
            // that direction.
            if (resultY.MinEccentricity == MinimumEccentricity.Code)
            {
                if (!double.IsInfinity(resultY.Ecc11))
                {
                    if (!double.IsInfinity(resultY.EccDiff))
                    {
                        if (GALVENO.Extension.IsLesser(System.Math.Abs(resultY.Ecc11 + resultY.EccDiff), resultY.EccMin, 1E-05))
                        {
                            isMinEccentricityUsed = true;
                        }
                    }
                }
            }
            else if (resultY.MinEccentricity == MinimumEccentricity.DesignValue)
            {
                // In DesignValue mode the total first-order eccentricity plus the second-order
                // eccentricity Ecc2 is compared with EccMin instead.
                if (!double.IsInfinity(resultY.EccTot1i))
                {
                    if (!double.IsInfinity((resultY as IResSecondOrderEffectOneDirEc2).Ecc2))
                    {
                        if (GALVENO.Extension.IsLesser(System.Math.Abs(resultY.EccTot1i + (resultY as IResSecondOrderEffectOneDirEc2).Ecc2), resultY.EccMin, 1E-05))
                        {
                            isMinEccentricityUsed = true;
                        }
                    }
                }
            }

            if (!isMinEccentricityUsed)
            {
                if (resultZ.MinEccentricity == MinimumEccentricity.Code)
                {
                    if (double.IsInfinity(resultZ.Ecc11) || double.IsInfinity(resultZ.EccDiff))
                    {
                    }
                    else if (GALVENO.Extension.IsLesser(System.Math.Abs(resultZ.Ecc11 + resultZ.EccDiff), resultZ.EccMin, 1E-05))
                    {
                        isMinEccentricityUsed = true;
                    }
                }
                else if (resultZ.MinEccentricity == MinimumEccentricity.DesignValue)
                {
                    if (!double.IsInfinity(resultZ.EccTot1i))
                    {
                        if (!double.IsInfinity((resultZ as IResSecondOrderEffectOneDirEc2).Ecc2))
                        {
                            if (GALVENO.Extension.IsLesser(System.Math.Abs(resultZ.EccTot1i + (resultZ as IResSecondOrderEffectOneDirEc2).Ecc2), resultZ.EccMin, 1E-05))
                            {
                                isMinEccentricityUsed = true;
                            }
                        }
                    }
                }
            }

            if (isMinEccentricityUsed)
            {
                // The flag is ORed in, so effects already recorded on the second-order result are
                // kept.
                secondOrderResult.CalculatedEffects |= ColumnsCalculatedEffects.PartialLoadEffects100;

                // Notify that minimum eccentricity has been used during calculations
                INonConformity nonConformity = setup.NonConformity.GetNonConformityIssue(typeof(MinimumEccentricityCalculatedInfo).GUID).GetNonConformity();
                secondOrderResult.NonConformityInSection.AddNonConformity(nonConformity);
            }
        }

        /// <summary>
        /// Decides in which direction the imperfection acts by zeroing or scaling EccDiff and
        /// EccMin on the two results. Ecci is left as it was, so callers copy EccDiff back into it
        /// afterwards.
        /// </summary>
        internal static void DistributeEccentricities(IEnumerable<ICssPolygonCompModel> polygons, ResGeomImperfectionEc2OneDir resultY, ResGeomImperfectionEc2OneDir resultZ, ImperfectionDirection direction, IConcSetupECEN setup, double angle, ColumnsCalculatedEffects effectsY = ColumnsCalculatedEffects.None, ColumnsCalculatedEffects effectsZ = ColumnsCalculatedEffects.None)
        {
            switch (direction)
            {
                // Any direction not handled below leaves both eccentricities unchanged, so the
                // imperfection acts in both directions.
                default:
                    return;

                case ImperfectionDirection.Angle90:
                case ImperfectionDirection.Angle0:
                    // Angle0 and Angle90 follow the same rule: the imperfection is kept only in
                    // the more slender direction.
                    EModulusType modulusType = setup.ModulusType;
                    // These characteristics come from the polygons alone, unlike the caller's,
                    // which also include reinforcement.
                    GALVENO.Geometry2D.SectModelCalcChar characteristics = CssCharsCalculator.GetIdealCharacteristics(polygons, modulusType);

                    if (!angle.IsZero(1E-09))
                    {
                        characteristics = characteristics.GetRotated(angle) as GALVENO.Geometry2D.SectModelCalcChar;
                    }

                    double slendernessY, slendernessZ;
                    slendernessY = resultY.L0 / characteristics.Rgy;
                    slendernessZ = resultZ.L0 / characteristics.Rgz;
                    // Slenderness is effective length over radius of gyration. When both sides are
                    // equal within 1E-06, the larger first-order moment picks the direction.
                    if (slendernessY.IsEqual(slendernessZ, 1e-06))
                    {
                        System.Windows.Vector moments;

                        // Slenderness is equal in both directions
                        moments = new System.Windows.Vector(resultZ.Med1, resultY.Med1);
                        // With no moment in either direction, only the z eccentricity is removed.
                        if (moments.LengthSquared.IsZero(1E-09))
                        {
                            resultZ.EccMin = resultZ.EccDiff = 0;
                            return;
                        }

                        // The vector has the z moment as X and the y moment as Y. Its angle from
                        // the X axis is folded into [0, PI/2], so an angle above PI/4 means |My|
                        // exceeds |Mz|. For example, Mz 10 and My 30 give about 71.6 degrees, so z
                        // is zeroed.
                        double momentAngle = GALVENO.Mathematics.Conversions.DegreesToRadians(System.Math.Abs(System.Windows.Vector.AngleBetween(new System.Windows.Vector(1, 0), moments)));
                        if (momentAngle.IsGreater(System.Math.PI / 2, 1E-08))
                        {
                            momentAngle = System.Math.PI - momentAngle;
                        }

                        if (momentAngle.IsGreater(System.Math.PI / 4, 1E-08))
                        {
                            // Moment acts mainly in the first direction, no imperfection in the second direction
                            resultZ.EccMin = resultZ.EccDiff = 0;
                            return;
                        }
                        else
                        {
                            // Moment acts mainly in the second direction, no imperfection in the first direction
                            resultY.EccMin = resultY.EccDiff = 0;
                            return;
                        }
                    }
                    else if (slendernessY.IsLesser(slendernessZ, 1e-06))
                    {
                        // Slenderness is greater in the second direction
                        resultY.EccMin = resultY.EccDiff = 0;
                        return;
                    }
                    else
                    {
                        // Slenderness is greater in the first direction
                        resultZ.EccMin = resultZ.EccDiff = 0;
                        return;
                    }

                // Angle45 splits the imperfection between both directions in proportion to the
                // moments, unless one of them is zero.
                case ImperfectionDirection.Angle45:
                    System.Windows.Vector momentVector;
                    momentVector = new System.Windows.Vector(resultY.Med1, resultZ.Med1);
                    if (momentVector.LengthSquared.IsZero(1E-09))
                    {
                        // Without moments there is nothing to proportion to, so the slenderness
                        // rule of Angle0 decides, using the same angle.
                        DistributeEccentricities(polygons, resultY, resultZ, ImperfectionDirection.Angle0, setup, angle);
                        return;
                    }

                    if (resultZ.Med1.IsZero(1E-09))
                    {
                        // M only in the first direction
                        resultZ.EccMin = resultZ.EccDiff = 0;
                        return;
                    }

                    if (resultY.Med1.IsZero(1E-09))
                    {
                        // M only in the second direction
                        resultY.EccMin = resultY.EccDiff = 0;
                        return;
                    }

                    double absZ, absY;
                    absZ = System.Math.Abs(resultZ.Ecci);
                    absY = System.Math.Abs(resultY.Ecci);
                    System.Windows.Vector swapped;
                    // The components are swapped and made absolute, so alpha in [0, PI/2]
                    // satisfies tan(alpha) = |My|/|Mz|.
                    swapped = new System.Windows.Vector(System.Math.Abs(momentVector.Y), System.Math.Abs(momentVector.X));
                    double alpha, projectedZ, projectedY;
                    alpha = GALVENO.Mathematics.Conversions.DegreesToRadians(System.Math.Abs(System.Windows.Vector.AngleBetween(new System.Windows.Vector(1, 0), swapped)));

                    // The z eccentricity is scaled by cos(alpha) and the y eccentricity by
                    // sin(alpha). For equal moments alpha is 45 degrees and both shrink to about
                    // 0.707 of their size. Magnitudes come from Ecci, which still holds the
                    // undistributed value.
                    projectedZ = System.Math.Abs(absZ * System.Math.Cos(alpha));
                    projectedY = System.Math.Abs(absY * System.Math.Sin(alpha));

                    // Each scaled eccentricity keeps the sign of its own EccDiff, and Math.Sign
                    // turns a zero EccDiff into zero.
                    resultY.EccDiff = projectedY * System.Math.Sign(resultY.EccDiff);
                    resultZ.EccDiff = projectedZ * System.Math.Sign(resultZ.EccDiff);

                    double absMinZ;
                    // The minimum eccentricities are scaled with the same alpha and stored as
                    // non-negative values.
                    absMinZ = System.Math.Abs(resultZ.EccMin);
                    absY = System.Math.Abs(resultY.EccMin);
                    projectedZ = System.Math.Abs(absMinZ * System.Math.Cos(alpha));
                    projectedY = System.Math.Abs(absY * System.Math.Sin(alpha));

                    resultY.EccMin = System.Math.Abs(projectedY);
                    resultZ.EccMin = System.Math.Abs(projectedZ);
                    return;
            }
        }

        /// <summary>
        /// Builds the SLS reinforced section model with the same material diagram parameters that
        /// CalculateGeometricImperfection uses.
        /// </summary>
        protected IReinforcedSectModel CreateReinforcedSectModel(ICalculationInputParam inputParam)
        {
            MatDiagramConcreteParam diagramParam;
            diagramParam = new MatDiagramConcreteParam(inputParam.MemberData, inputParam.DesignMemberTimeAxisIndex, inputParam.CheckTime,
                inputParam.Section, null, null, 0, 0, default(TypeOfAnchorageZoneData));

            return ModelFactory.GetModel(ReinfSectModelType.SLS, inputParam.ReinfSection, diagramParam, false);
        }

        /// <summary>
        /// Fills the y-direction input from My, the y effective length and the y member count.
        /// CssHeigth is the polygon extent that GetMinMaxCoordinate gives for 90 degrees.
        /// </summary>
        private void InitResultY(IEnumerable<ICssPolygonCompModel> polygons, InternalForce force, IColumnDataEc2 columnData, ResGeomImperfectionEc2OneDir result)
        {
            result.Ned = force.N;
            result.Med1 = force.My;
            result.Length = columnData.L;
            result.L0 = ColumnForcesHelper.GetEffectiveLengthY(columnData);
            result.M = columnData.NumberOfVerticalMembersY;
            result.EffectConsidered = columnData.EffectConsidered;
            result.BuildingLenght = columnData.TotalL;
            double min, max;
            GALVENO.Services.Concrete.ServicePoint.Calculations.CssModelOperations.GetMinMaxCoordinate(polygons, 90, out min, out max);
            result.CssHeigth = max - min;
        }

        /// <summary>
        /// Fills the z-direction input from Mz, the z effective length and the z member count.
        /// CssHeigth is the polygon extent given for 0 degrees.
        /// </summary>
        private void InitResultZ(IEnumerable<ICssPolygonCompModel> polygons, InternalForce force, IColumnDataEc2 columnData, ResGeomImperfectionEc2OneDir result)
        {
            result.Ned = force.N;
            result.Med1 = force.Mz;
            result.Length = columnData.L;
            result.L0 = ColumnForcesHelper.GetEffectiveLengthZ(columnData);
            result.M = columnData.NumberOfVerticalMembersZ;
            result.EffectConsidered = columnData.EffectConsidered;
            result.BuildingLenght = columnData.TotalL;
            double min, max;
            GALVENO.Services.Concrete.ServicePoint.Calculations.CssModelOperations.GetMinMaxCoordinate(polygons, 0, out min, out max);
            result.CssHeigth = max - min;
        }

        /// <summary>
        /// Principal axis 1 uses the shared effective length and member count for axes 1 and 2. The
        /// section extent is taken at 90 degrees plus the principal angle converted to degrees.
        /// </summary>
        private void InitResult1(IEnumerable<ICssPolygonCompModel> polygons, InternalForce force, IColumnDataEc2 columnData, double angle, ResGeomImperfectionEc2OneDir result)
        {
            result.Ned = force.N;
            result.Med1 = force.RotateByX(-angle).My;
            result.Length = columnData.L;
            result.L0 = ColumnForcesHelper.GetEffectiveLength12(columnData);
            result.M = ColumnForcesHelper.GetNumberOfVerticalMembers12(columnData);
            result.EffectConsidered = columnData.EffectConsidered;
            result.BuildingLenght = columnData.TotalL;
            double min, max;
            GALVENO.Services.Concrete.ServicePoint.Calculations.CssModelOperations.GetMinMaxCoordinate(polygons, 90 + GALVENO.Mathematics.Conversions.RadiansToDegrees(angle), out min, out max);
            result.CssHeigth = max - min;
        }

        /// <summary>
        /// Principal axis 2 takes its moment from the rotated z component and its section extent at
        /// the principal angle alone.
        /// </summary>
        private void InitResult2(IEnumerable<ICssPolygonCompModel> polygons, InternalForce force, IColumnDataEc2 columnData, double angle, ResGeomImperfectionEc2OneDir result)
        {
            result.Ned = force.N;
            result.Med1 = force.RotateByX(-angle).Mz;
            result.Length = columnData.L;
            result.L0 = ColumnForcesHelper.GetEffectiveLength12(columnData);
            result.M = ColumnForcesHelper.GetNumberOfVerticalMembers12(columnData);
            result.EffectConsidered = columnData.EffectConsidered;
            result.BuildingLenght = columnData.TotalL;
            double min, max;
            GALVENO.Services.Concrete.ServicePoint.Calculations.CssModelOperations.GetMinMaxCoordinate(polygons, GALVENO.Mathematics.Conversions.RadiansToDegrees(angle), out min, out max);
            result.CssHeigth = max - min;
        }

        /// <summary>
        /// Works on clones, so the y and z results passed in are not changed. The clones replace
        /// result.ResultY and ResultZ, and the same result object is returned.
        /// </summary>
        protected static GALVENO.Results.Checks.IResultCheckBase MergeRotatedResults(InternalForce rotatedDiff, InternalForce force, ResGeomImperfectionEc2 result, ResGeomImperfectionEc2OneDir resultY, ResGeomImperfectionEc2OneDir resultZ)
        {
            var mergedY = resultY.Clone() as ResGeomImperfectionEc2OneDir;
            var mergedZ = resultZ.Clone() as ResGeomImperfectionEc2OneDir;

            result.RecalculatedForce = new InternalForce(force);

            if (rotatedDiff != null)
            {
                if (force.N.IsZero(1E-09))
                {
                    mergedY.Ecci = mergedY.EccDiff = 0;
                    mergedZ.Ecci = mergedZ.EccDiff = 0;
                }
                else
                {
                    // Unlike the user-input path, the eccentricity keeps the sign of the rotated
                    // increment over -N. For example, My 20 and N -1000 give 0.02.
                    mergedY.Ecci = mergedY.EccDiff = rotatedDiff.My / -force.N;
                    mergedZ.Ecci = mergedZ.EccDiff = rotatedDiff.Mz / -force.N;
                }

                // The rotated increment magnitudes are added in the sign of the original moments,
                // so the recalculated moments never lose absolute value.
                result.RecalculatedForce.My += System.Math.Abs(rotatedDiff.My) * GALVENO.Mathematics.Tools.Sign(result.RecalculatedForce.My);
                result.RecalculatedForce.Mz += System.Math.Abs(rotatedDiff.Mz) * GALVENO.Mathematics.Tools.Sign(result.RecalculatedForce.Mz);
            }

            result.ResultY = mergedY;
            result.ResultZ = mergedZ;
            return result;
        }
    }
}
