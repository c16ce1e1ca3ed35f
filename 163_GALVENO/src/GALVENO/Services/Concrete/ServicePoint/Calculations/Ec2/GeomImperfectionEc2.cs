/*
 * Computes the eccentricities from geometric imperfections for a reinforced concrete column under
 * EC2 and returns a result that carries the design force increased by the imperfection moments.
 * The instance Calculate reads the column data and design force, then takes one of two paths. In
 * the user-defined path it adds the moments of the GeomImperfect load case. In the calculated path
 * it fills one-direction results for y and z with PrepareDataY/PrepareDataZ, runs the static
 * Calculate on each, and lets CorrectImperfectionsDueToDirection zero or scale them. When the
 * section's Dyz is not zero, the same steps are repeated in the rotated main axes and
 * TransformBack maps the rotated imperfection moments back to y and z. CheckMinimalEccentricity is
 * a separate static helper for second-order results.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;

	using GALVENO.Analysis;
	using GALVENO.Common;
	using GALVENO.ConcreteResults;
	using GALVENO.ConcreteResultsEC2;
	using GALVENO.Geometry2D;
	using GALVENO.Mathematics;
	using GALVENO.Services.Setup.Concrete.Ec2;
	using GALVENO.Services.Concrete;
	using GALVENO.Services.Concrete.Ec2;
	using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
	using GALVENO.Services.NonConformity;
	using GALVENO.Services.NonConformity.Concrete;
	using GALVENO.Services.NonConformity.Concrete.Ec2;
	using GALVENO.Services.MemberData.Concrete;
	using GALVENO.Services.MemberData.Concrete.Ec2;
	using GALVENO.Services.Concrete.SectionModel;
	using GALVENO.Results.Checks;
	using GALVENO.ProjectData;
	using GALVENO.Services.Setup;
    using GALVENO.Services.Setup.Concrete;

    /// <summary>
    /// Column check for geometric imperfections; only the overload that takes a combination type
    /// does any work.
    /// </summary>
    internal class GeomImperfectionEc2 : CalculatorBaseEC2, ICheck, IColumsCheck
    {
        /// <summary>
        /// The base class receives a new ValidatorEC2 built from the same setup, project data and
        /// model factory as this calculator.
        /// </summary>
        public GeomImperfectionEc2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory, new GALVENO.Concrete.Calculations.ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory))
        {
        }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            // A check without a combination type is not supported, so callers must use the
            // overload that takes a CombinationType.
            throw new System.NotSupportedException();
        }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam, CombinationType combinationType)
        {
            // Uses the EC2SlsGeomImperfColumn section model and LoadType.Undefined, so the force
            // checked is that of the basic combination.
            return this.Calculate(calcInputParam, ReinfSectModelType.EC2SlsGeomImperfColumn, combinationType, LoadType.Undefined);
        }

        /// <summary>
        /// Calculates the check
        /// </summary>
        /// <remarks>Presupose that result.M and result.EffectConsidered are set</remarks>
        /// <param name="result">Fully preset calculation results</param>
        /// <param name="setup">Settings of the calculator</param>
        /// <param name="codeEc2_2">Indicates that codeEc2_2 is used</param>
        internal static void Calculate(ResGeomImperfectionEc2OneDir result, IConcSetupECEN setup, bool codeEc2_2)
        {
            // The EN 1992-2 branch has no lower bound on AlphaH. For a Length of 9, 2/3 = 0.667 is
            // kept; for a Length of 3, 1.155 is capped to 1.0. A Length of 0 gives 2/0 = infinity,
            // which Min also caps to 1.0.
            if (codeEc2_2)
            {
                result.AlphaH = Math.Min(1.0, 2.0 / Math.Sqrt(result.Length));
                result.AlphaM = 1.0;
            }
            else
            {
                // By default the member counts as one column over its own length, which gives
                // AlphaM = sqrt(0.5 * 2) = 1.
                int m = 1;
                double effectiveLength = result.Length;
                if (result.EffectConsidered == EffectConsideredType.GlobalAnalysis)
                {
                    // The column is a part of a bracing global structure
                    // Imperfections are calculated using the whole number of columns - M (result.M) and the whole effective height of the structure - result.BuildingLenght
                    m = result.M;
                    effectiveLength = result.BuildingLenght;
                }

                // AlphaH is held within [2/3, 1]. For example, an effective length of 16 gives 2/4
                // = 0.5, which is raised to 2/3.
                result.AlphaH = Math.Min(1.0, Math.Max(2.0 / 3.0, 2.0 / Math.Sqrt(effectiveLength)));
                // With m = 4, AlphaM = sqrt(0.5 * 1.25) = 0.79; as m grows, AlphaM tends to
                // sqrt(0.5).
                result.AlphaM = Math.Sqrt(0.5 * (1.0 + (1.0 / m)));
            }

            // The inclination is the national-annex base value from the setup scaled by both
            // reduction factors; AlphaH and AlphaM must be set before this line.
            result.Thetai = setup.NA_5_2_5_Theta0() * result.AlphaH * result.AlphaM;
            // The imperfection eccentricity takes the sign of Ecc11, so it acts on the same side
            // as the first-order eccentricity. For example, Thetai = 0.005 and L0 = 4 give a
            // magnitude of 0.005 * 4 * 0.5 = 0.01.
            int sign = Tools.Sign(result.Ecc11);
            result.Ecci = sign * result.Thetai * result.L0 * 0.5;
            // EccDiff starts equal to Ecci. CorrectImperfectionsDueToDirection later changes only
            // EccDiff, and callers copy it back into Ecci.
            result.EccDiff = result.Ecci;
        }

        /// <summary>
        /// Calculates radius of gyration of section around axis y - rgy
        /// </summary>
        /// <param name="concrete">Concrete models</param>
        /// <param name="reinforcement">Reinforcement models</param>
        /// <param name="modulusType">modulus type</param>
        /// <returns>Returns rgy</returns>
        internal static double GetRadiusOfGyrationY(IEnumerable<ISectCompModel> concrete, IEnumerable<ISectCompModel> reinforcement, EModulusType modulusType)
        {
            // Each call computes the ideal characteristics afresh from the concrete models with
            // the given modulus type.
            SectModelCalcChar chars = CssCharsCalculator.GetIdealCharacteristics(concrete, modulusType);
            return chars.Rgy;
        }

        /// <summary>
        /// Calculates radius of gyration of section around axis z - rgz
        /// </summary>
        /// <param name="concrete">Concrete models</param>
        /// <param name="reinforcement">Reinforcement models</param>
        /// <param name="modulusType">modulus type</param>
        /// <returns>Returns rgz</returns>
        internal static double GetRadiusOfGyrationZ(IEnumerable<ISectCompModel> concrete, IEnumerable<ISectCompModel> reinforcement, EModulusType modulusType)
        {
            SectModelCalcChar chars = CssCharsCalculator.GetIdealCharacteristics(concrete, modulusType);
            return chars.Rgz;
        }

        /// <summary>
        /// Calculates radius of gyration of section around axis y - rgy
        /// </summary>
        /// <param name="chars">Characteristics polygon of section (material independent section values)</param>
        /// <param name="angle">Angle of main axis.</param>
        /// <returns>Returns rgy</returns>
        internal static double GetRadiusOfGyrationY(SectModelCalcChar chars, double angle)
        {
            // A missing characteristics object gives a radius of 0 instead of an exception.
            if (chars == null)
            {
                return 0.0;
            }

            // A zero angle skips building a rotated copy of the characteristics.
            if (angle.IsZero())
            {
                return chars.Rgy;
            }
            else
            {
                SectModelCalcChar charsRot = chars.GetRotated(angle);
                return charsRot.Rgy;
            }
        }

        /// <summary>
        /// Calculates radius of gyration of section around axis z - rgz
        /// </summary>
        /// <param name="chars">Characteristics polygon of section (material independent section values)</param>
        /// <param name="angle">Angle of main axis.</param>
        /// <returns>Returns rgz</returns>
        internal static double GetRadiusOfGyrationZ(SectModelCalcChar chars, double angle)
        {
            // Same null and zero-angle handling as GetRadiusOfGyrationY, but returns the z value.
            if (chars == null)
            {
                return 0.0;
            }

            if (angle.IsZero())
            {
                return chars.Rgz;
            }

            SectModelCalcChar charsRot = chars.GetRotated(angle);
            // The rotated section's Rgz is returned here.
            return charsRot.Rgz;
        }

        /// <summary>
        /// Returns the main-axis angle in radians from atan(2*Dyz/(Iz-Iy))/2. The result lies
        /// within [-pi/4, pi/4].
        /// </summary>
        internal static double GetAngleOfMainAxis(SectModelCalcChar chars)
        {
            if (chars == null)
            {
                return 0.0;
            }

            // A zero Dyz means the y and z axes are already main axes, so no rotation is reported.
            if (chars.Dyz.IsZero())
            {
                return 0.0;
            }

            // Example: Iy = 2, Iz = 4 and Dyz = 1 give atan(2/2)/2 = pi/8, about 0.393 rad (22.5
            // degrees). If Iz equals Iy while Dyz is not zero, the division gives plus or minus
            // infinity and the angle becomes plus or minus pi/4.
            return Math.Atan((2.0 * chars.Dyz) / (chars.Iz - chars.Iy)) / 2.0;
        }

        /// <summary>
        /// Main entry point. It returns a result even when nothing is computed, and returns null
        /// only when the factory yields no section model.
        /// </summary>
        internal IResultCheckBase Calculate(ICalculationInputParam calcInputParam, ReinfSectModelType modelType, CombinationType combiType, LoadType loadType)
        {
            var data = (calcInputParam.MemberData as IConcreteMemberDataEc2).GetColumnData(calcInputParam.DesignMemberSpanIndex) as IColumnDataEc2;
            InputValue impInputFlag = data.ImperfectionsInput;
            var membeCombination = calcInputParam.InternalForces;
            // The design force for the requested combination and load type; the same 2419200.0
            // argument is passed again when the imperfection load case is read below.
            InternalForce force = calcInputParam.InternalForces.GetInternalForces(combiType, loadType, 2419200.0);
            var result = new ResGeomImperfectionEc2(combiType);
            result.CalculatorId = typeof(GeomImperfectionEc2).GUID;
            result.Force = result.RecalculatedForce = force;
            result.ImperfectionsInput = impInputFlag;

            // When SLS imperfections are switched off and no input mode is defined, the result is
            // returned with the unchanged force and no direction results.
            if (!data.GeometricImperfectionsSLS && data.ImperfectionsInput == InputValue.Undefined)
            {
                return result;
            }

            // Without a design force there is nothing to increase, so an empty force is reported.
            if (force == null)
            {
                result.RecalculatedForce = new InternalForce();
                return result;
            }

            if (impInputFlag == InputValue.ByUser)
            {
                // Imperfections are defined by user                
                // Basic Load Combination (LoadType.Undefined) imposes also the imperfections as the dominant load
                // Quasi-Permanent Load Combination (EC - NA 5.1.3(1)) imposes also the imperfections as the dominant load
                InternalForce combiRes = membeCombination.GetInternalForces(combiType, LoadType.GeomImperfect, 2419200.0);
                // Only Ned and Med1 are filled here. None of the geometric data that the
                // calculated path uses is needed when the user supplies the imperfection moments.
                var result1 = new ResGeomImperfectionEc2OneDir()
                {
                    Ned = force.N,
                    Med1 = force.My
                };
                var result2 = new ResGeomImperfectionEc2OneDir()
                {
                    Ned = force.N,
                    Med1 = force.Mz
                };
                result.RecalculatedForce = new InternalForce(force);
                if (combiRes != null)
                {
                    // A zero axial force would make moment/N undefined, so both eccentricities are
                    // set to zero.
                    if (force.N.IsZero())
                    {
                        result1.Ecci = result1.EccDiff = 0.0;
                        result2.Ecci = result2.EccDiff = 0.0;
                    }
                    else
                    {
                        // Eccentricity = |imperfection moment / N|, signed like Ecc11. For
                        // example, combiRes.My = 10 and N = -500 give a magnitude of 0.02.
                        result1.Ecci = result1.EccDiff = Math.Abs(combiRes.My / -force.N) * Tools.Sign(result1.Ecc11);
                        result2.Ecci = result2.EccDiff = Math.Abs(combiRes.Mz / -force.N) * Tools.Sign(result2.Ecc11);
                    }

                    // The imperfection moment is added in magnitude, with the sign Tools.Sign
                    // gives for the current design moment, so it acts on the same side as that
                    // moment.
                    result.RecalculatedForce.My += Math.Abs(combiRes.My) * Tools.Sign(result.RecalculatedForce.My);
                    result.RecalculatedForce.Mz += Math.Abs(combiRes.Mz) * Tools.Sign(result.RecalculatedForce.Mz);
                }

                result.ResultY = result1;
                result.ResultZ = result2;
                result.CheckValue = Math.Max(result1.CheckValue, result2.CheckValue);
                return result;
            }

            // An exactly zero axial force is only reported as a non-conformity; the calculation
            // still goes on.
            if (force.N == 0.0)
            {
                INonConformity nonConformity = this.MySetup.NonConformity.GetNonConformityIssue(typeof(NormalForceIsZero).GUID).GetNonConformity();
                result.NonConformityInSection.AddNonConformity(nonConformity);
            }

            var param = new MatDiagramConcreteParam(calcInputParam.MemberData, calcInputParam.DesignMemberTimeAxisIndex, calcInputParam.CheckTime, calcInputParam.Section);
            IReinforcedSectModel model = this.ModelFactory.GetModel(modelType, calcInputParam.ReinfSection, param, false);
            if (model == null)
            {
                return null;
            }

            // Selects the EN 1992-2 branch of the static Calculate for every direction computed
            // below.
            bool isCodeEc2_2 = this.MyProjectDataConcrete.CodeEN1992_2;
            IEnumerable<ICssPolygonCompModel> cssComps = model.Items.OfType<ICssPolygonCompModel>();
            IEnumerable<IReinforcementComponent> rebarCompns = model.Items.OfType<IReinforcementComponent>();

            result.MainAxesAngle = 0.0;
            // Concrete and reinforcement are combined only for the section characteristics.
            // PrepareData* and the direction correction receive just the concrete polygons.
            List<ISectCompModel> csComps = cssComps.ToList<ISectCompModel>();
            csComps.AddRange(rebarCompns.ToList());

            /*Calculates main axis angle in the member, if Iy is not near Iz becouse of non-alligned concret shape*/
            SectModelCalcChar chars = CssCharsCalculator.GetIdealCharacteristics(csComps, this.MySetup.ModulusType);
            // A nonzero Dyz triggers the extra main-axis pass further down. When Dyz is zero and
            // Iy equals Iz within 1e-10, the section is flagged as biaxially symmetrical instead.
            if (!chars.Dyz.IsZero())
            {
                double angle = GetAngleOfMainAxis(chars);
                result.MainAxesAngle = angle;
            }
            else if (chars.Iy.IsEqual(chars.Iz, 1e-10))
            {
                result.BiaxiallySymmetrical = true;
            }

            // Result calculation and preparation of data 
            // Y Coordinate=90 for axis Zloc=Y;     Z Coordinate=0   for axis Yloc=Z
            var resultY = new ResGeomImperfectionEc2OneDir();
            // The y direction uses My and the section depth measured in the 90-degree direction.
            // PrepareDataY must run before Calculate because Calculate reads Length, L0, M,
            // EffectConsidered and BuildingLenght.
            PrepareDataY(cssComps, force, data, resultY);
            GeomImperfectionEc2.Calculate(resultY, this.MySetup, isCodeEc2_2);

            var resultZ = new ResGeomImperfectionEc2OneDir();
            PrepareDataZ(cssComps, force, data, resultZ);
            GeomImperfectionEc2.Calculate(resultZ, this.MySetup, isCodeEc2_2);

            /*Imperfections are corrected due to various calculating direction*/
            GeomImperfectionEc2.CorrectImperfectionsDueToDirection(cssComps, resultY, resultZ, this.MySetup.ImperfectionDirection, this.MySetup, 0.0);
            // The correction changes only EccDiff and EccMin, so the corrected value is copied
            // back to Ecci here.
            resultY.Ecci = resultY.EccDiff;
            resultZ.Ecci = resultZ.EccDiff;

            result.ResultY = resultY;
            result.ResultZ = resultZ;
            // The recalculated force takes the M0ed each direction result reports, together with
            // the original axial force.
            result.RecalculatedForce = new InternalForce(force.N, resultY.M0ed, resultZ.M0ed);
            result.CheckValue = Math.Max(resultY.CheckValue, resultZ.CheckValue);
            result.LimitCheckValue = this.MySetup.LimitCheckValue;

            /*Calculates max multiplyer when axes rotates*/
            if (!result.MainAxesAngle.IsZero())
            {
                /*Possitive value is rotating clockwise - (taken as contrary to design angle, which is possitive when rotates counterclockwise)*/
                var result1 = new ResGeomImperfectionEc2OneDir();
                // Same steps in the main axes: the design force is rotated by -angle, and the
                // depth is measured 90 degrees plus the angle. Both main-axis results use the
                // effective length and the member count of the "12" helpers.
                PrepareData1(cssComps, force, data, result.MainAxesAngle, result1);
                GeomImperfectionEc2.Calculate(result1, this.MySetup, isCodeEc2_2);

                var result2 = new ResGeomImperfectionEc2OneDir();
                PrepareData2(cssComps, force, data, result.MainAxesAngle, result2);
                GeomImperfectionEc2.Calculate(result2, this.MySetup, isCodeEc2_2);

                /*Imperfections are corrected due to various calculating direction*/
                GeomImperfectionEc2.CorrectImperfectionsDueToDirection(cssComps, result1, result2, this.MySetup.ImperfectionDirection, this.MySetup, result.MainAxesAngle);
                result1.Ecci = result1.EccDiff;
                result2.Ecci = result2.EccDiff;

                result.Result1 = result1;
                result.Result2 = result2;

                // M0ed - Med1 is the imperfection moment in each main axis. RotateByX(+angle)
                // turns it back to the y and z axes before TransformBack turns it into
                // eccentricities.
                TransformBack(new InternalForce() { My = result1.M0ed - result1.Med1, Mz = result2.M0ed - result2.Med1, N = 0.0, Qy = 0.0, Qz = 0.0, Mx = 0.0 }.RotateByX(result.MainAxesAngle), force, result, resultY, resultZ);
                // TransformBack replaced ResultY/ResultZ with Clone copies, so the locals are
                // refreshed before the force is rebuilt from their M0ed.
                resultY = result.ResultY as ResGeomImperfectionEc2OneDir;
                resultZ = result.ResultZ as ResGeomImperfectionEc2OneDir;
                result.RecalculatedForce = new InternalForce(force.N, resultY.M0ed, resultZ.M0ed);
                // In the rotated case the check value comes from the main-axis results, not from
                // the y/z results.
                result.CheckValue = Math.Max(result1.CheckValue, result2.CheckValue);
            }
            else
            {
                // The main-axis results are cleared so that only the y/z results describe an
                // unrotated section.
                result.Result1 = null;
                result.Result2 = null;
            }

            return result;
        }

        /// <summary>
        /// Checks also minimum eccentricity
        /// </summary>
        /// <param name="setup">Setup for minimum eccentricity calculation</param>
        /// <param name="resultY">Result of calculation into Y direction</param>
        /// <param name="resultZ">Result of calculation into Z direction</param>
        /// <param name="result">Final results from the designer</param>
        internal static void CheckMinimalEccentricity(IConcSetupECEN setup, ResGeomImperfectionEc2OneDir resultY, ResGeomImperfectionEc2OneDir resultZ, ResSecondOrderEffectEc2 result)
        {
            // The z direction is tested only when the y direction has not already triggered the
            // minimum eccentricity. The effect is therefore flagged and reported at most once.
            bool calculateMinEccentricity = false;
            // Methods other than the two handled below never trigger the minimum eccentricity for
            // that direction.
            if (resultY.MinEccentricity == MinimumEccentricity.ByNationalAnnex)
            {
                // Default method according to EN-NA 5.8.8.3 (1)
                if (!double.IsInfinity(resultY.Ecc11) && !double.IsInfinity(resultY.EccDiff) && (Math.Abs(resultY.Ecc11 + resultY.EccDiff)).IsLesser(resultY.EccMin, 1e-05))
                {
                    calculateMinEccentricity = true;
                }
            }
            else if (resultY.MinEccentricity == MinimumEccentricity.ByModelCodeOption13_2)
            {
                // Optional alternative method according to fib Model Code 2010 Option 13.2
                if (!double.IsInfinity(resultY.EccTot1i) && !double.IsInfinity(((IResSecondOrderEffectOneDirEc2)resultY).Ecc2) && (Math.Abs(resultY.EccTot1i + ((IResSecondOrderEffectOneDirEc2)resultY).Ecc2)).IsLesser(resultY.EccMin, 1e-05))
                {
                    calculateMinEccentricity = true;
                }
            }

            if (!calculateMinEccentricity)
            {
                if (resultZ.MinEccentricity == MinimumEccentricity.ByNationalAnnex)
                {
                    if (!double.IsInfinity(resultZ.Ecc11) && !double.IsInfinity(resultZ.EccDiff) && (Math.Abs(resultZ.Ecc11 + resultZ.EccDiff)).IsLesser(resultZ.EccMin, 1e-05))
                    {
                        calculateMinEccentricity = true;
                    }
                }
                else if (resultZ.MinEccentricity == MinimumEccentricity.ByModelCodeOption13_2)
                {
                    if (!double.IsInfinity(resultZ.EccTot1i) && !double.IsInfinity(((IResSecondOrderEffectOneDirEc2)resultZ).Ecc2) && (Math.Abs(resultZ.EccTot1i + ((IResSecondOrderEffectOneDirEc2)resultZ).Ecc2)).IsLesser(resultZ.EccMin, 1e-05))
                    {
                        calculateMinEccentricity = true;
                    }
                }
            }

            if (calculateMinEccentricity)
            {
                // The minimum-eccentricity bit is added to the effects already set, and an
                // informational non-conformity is attached to the section result.
                result.CalculatedEffects = result.CalculatedEffects | ColumnsCalculatedEffects.MinimumEccentricity;
                INonConformity nonConformity = setup.NonConformity.GetNonConformityIssue(typeof(MinimumEccentricityCalculatedInfo).GUID).GetNonConformity();
                result.NonConformityInSection.AddNonConformity(nonConformity);
            }
        }

        /// <summary>
        /// Decides, per the setup's direction mode, whether imperfections act in one direction only
        /// or are split between y and z. It writes only EccDiff and EccMin, so callers must copy
        /// EccDiff into Ecci afterwards.
        /// </summary>
        internal static void CorrectImperfectionsDueToDirection(IEnumerable<ICssPolygonCompModel> concrete, ResGeomImperfectionEc2OneDir resultY, ResGeomImperfectionEc2OneDir resultZ, ImperfectionDirection imperfectionDirection, IConcSetupECEN setup, double angle, ColumnsCalculatedEffects resY = ColumnsCalculatedEffects.None, ColumnsCalculatedEffects resZ =  ColumnsCalculatedEffects.None)
        {
            switch (imperfectionDirection)
            {
                case ImperfectionDirection.Largest:
                case ImperfectionDirection.LargestSmallest:
                    {
                        EModulusType modulusType = setup.ModulusType;
                        SectModelCalcChar chars = CssCharsCalculator.GetIdealCharacteristics(concrete, modulusType);
                        if (!angle.IsZero())
                        {
                            // When an angle is given, the characteristics are rotated so the
                            // slenderness values match the main-axis results.
                            chars = chars.GetRotated(angle) as SectModelCalcChar;
                        }

                        // Slenderness in each direction is L0 / radius of gyration. For example,
                        // L0 = 4 with Rgy = 0.1 gives 40, and with Rgz = 0.05 gives 80.
                        double lamdaYCheck = resultY.L0 / chars.Rgy;
                        double lamdaZCheck = resultZ.L0 / chars.Rgz;
                        if (lamdaYCheck.IsEqual(lamdaZCheck, 1e-06))
                        {
                            // For equal slenderness, the direction with the larger first-order
                            // moment keeps its imperfection. The vector's X is the z moment and
                            // its Y is the y moment.
                            var initImpedections = new Vector(resultZ.Med1, resultY.Med1);

                            // pure media
                            if (initImpedections.LengthSquared.IsZero())
                            {
                                // With no first-order moment in either direction, the y
                                // imperfection is kept and the z imperfection is dropped.
                                resultZ.EccMin = resultZ.EccDiff = 0.0;
                                return;
                            }

                            // 0..45
                            double angleFromY = Conversions.DegreesToRadians(Math.Abs(Vector.AngleBetween(new Vector(1, 0), initImpedections)));
                            if (angleFromY.IsGreater(Math.PI / 2.0, 1e-08))
                            {
                                // reflectioon to 0..45
                                angleFromY = Math.PI - angleFromY;
                            }

                            // An angle above pi/4 means the y moment dominates. For example, My =
                            // 30 and Mz = 10 give about 71.6 degrees, so the z imperfection is
                            // zeroed.
                            if (angleFromY.IsGreater(Math.PI / 4.0, 1e-08))
                            {
                                resultZ.EccMin = resultZ.EccDiff = 0.0;
                            }
                            else
                            {
                                resultY.EccMin = resultY.EccDiff = 0.0;
                            }

                            return;
                        }

                        // For different slenderness, the imperfection is kept only in the more
                        // slender direction. With 40 against 80 from the example above, the y
                        // imperfection is zeroed.
                        if (lamdaYCheck.IsLesser(lamdaZCheck, 1e-06))
                        {
                            resultY.EccMin = resultY.EccDiff = 0.0;
                        }
                        else
                        {
                            resultZ.EccMin = resultZ.EccDiff = 0.0;
                        }

                        return;
                    }

                case ImperfectionDirection.All:
                    {
                        // The y and z imperfections are split in proportion to the direction of
                        // the first-order moment.
                        var designImpedections = new Vector(resultY.Med1, resultZ.Med1);
                        if (designImpedections.LengthSquared.IsZero())
                        {
                            // With no first-order moment at all, the method falls back to the
                            // Largest rule.
                            CorrectImperfectionsDueToDirection(concrete, resultY, resultZ, ImperfectionDirection.Largest, setup, angle);
                            return;
                        }

                        // pure media
                        if (resultZ.Med1.IsZero())
                        {
                            // A moment about y alone keeps the full y imperfection and drops z;
                            // the next check does the reverse.
                            resultZ.EccMin = resultZ.EccDiff = 0.0; // Cz 
                            return;
                        }

                        if (resultY.Med1.IsZero())
                        {
                            resultY.EccMin = resultY.EccDiff = 0.0; // Cy
                            return;
                        }

                        double eccImpZ = Math.Abs(resultZ.Ecci);
                        double eccImpY = Math.Abs(resultY.Ecci);

                        // Alfa is the angle of (|Mz|, |My|) from the x axis, within 0..pi/2. For
                        // example, My = 30 and Mz = 40 give alfa = 36.87 degrees, so z keeps cos =
                        // 0.8 of its eccentricity and y keeps sin = 0.6.
                        var alfaBased = new Vector(Math.Abs(designImpedections.Y), Math.Abs(designImpedections.X));
                        double alfa = Conversions.DegreesToRadians(Math.Abs(Vector.AngleBetween(new Vector(1, 0), alfaBased)));
                        double eccImpZdesign = Math.Abs(eccImpZ * Math.Cos(alfa));
                        double eccImpYdesign = Math.Abs(eccImpY * Math.Sin(alfa));

                        // Magnitudes come from Ecci and signs from EccDiff. This relies on both
                        // being equal on entry, and a zero EccDiff yields zero through Math.Sign.
                        resultY.EccDiff = eccImpYdesign * Math.Sign(resultY.EccDiff);
                        resultZ.EccDiff = eccImpZdesign * Math.Sign(resultZ.EccDiff);

                        // For minimum eccentricity
                        double eccMinImpZ = Math.Abs(resultZ.EccMin);
                        double eccMinImpY = Math.Abs(resultY.EccMin);

                        eccImpZdesign = Math.Abs(eccMinImpZ * Math.Cos(alfa));
                        eccImpYdesign = Math.Abs(eccMinImpY * Math.Sin(alfa));

                        // Minimum eccentricities are scaled by the same factors and stored as
                        // non-negative values.
                        resultY.EccMin = Math.Abs(eccImpYdesign);
                        resultZ.EccMin = Math.Abs(eccImpZdesign);
                        return;
                    }

                case ImperfectionDirection.Many:
                    // The Many mode is rejected with an exception rather than ignored.
                    throw new System.NotSupportedException();

                default:
                    // Any other mode leaves both results unchanged.
                    return;
            }
        }

        /// <summary>
        /// Builds the section model with the same material parameters and fixed model type that the
        /// main Calculate uses.
        /// </summary>
        protected IReinforcedSectModel GetModel(ICalculationInputParam calcInputParam)
        {
            var param = new MatDiagramConcreteParam(calcInputParam.MemberData, calcInputParam.DesignMemberTimeAxisIndex, calcInputParam.CheckTime, calcInputParam.Section);
            return this.ModelFactory.GetModel(ReinfSectModelType.EC2SlsGeomImperfColumn, calcInputParam.ReinfSection, param, false);
        }

        /// <summary>
        /// Copies the y-direction inputs that the static Calculate and the direction correction
        /// read. CssHeigth is the extent of the concrete polygons measured in the 90-degree
        /// direction.
        /// </summary>
        private void PrepareDataY(IEnumerable<ICssPolygonCompModel> concreteItems, InternalForce force, IColumnDataEc2 columnData, ResGeomImperfectionEc2OneDir resultY)
        {
            resultY.Ned = force.N;
            resultY.Med1 = force.My;
            resultY.Length = columnData.L;
            resultY.L0 = ColumnForcesHelper.GetEffectiveLengthY(columnData);
            resultY.M = columnData.NumberOfVerticalMembersY;
            resultY.EffectConsidered = columnData.EffectConsidered;
            resultY.BuildingLenght = columnData.TotalL;
            CssModelOperations.GetMinMaxCoordinate(concreteItems, 90.0, out double minCoord, out double maxCoord);
            resultY.CssHeigth = maxCoord - minCoord;
        }

        /// <summary>
        /// Z-direction counterpart of PrepareDataY, with Mz, the z effective length and member
        /// count, and the section extent measured at 0 degrees.
        /// </summary>
        private void PrepareDataZ(IEnumerable<ICssPolygonCompModel> concreteItems, InternalForce force, IColumnDataEc2 columnData, ResGeomImperfectionEc2OneDir resultY)
        {
            resultY.Ned = force.N;
            resultY.Med1 = force.Mz;
            resultY.Length = columnData.L;
            resultY.L0 = ColumnForcesHelper.GetEffectiveLengthZ(columnData);
            resultY.M = columnData.NumberOfVerticalMembersZ;
            resultY.EffectConsidered = columnData.EffectConsidered;
            resultY.BuildingLenght = columnData.TotalL;
            CssModelOperations.GetMinMaxCoordinate(concreteItems, 0.0, out double minCoord, out double maxCoord);
            resultY.CssHeigth = maxCoord - minCoord;
        }

        /// <summary>
        /// First main axis: the moment comes from the force rotated by -angle, and the extent is
        /// measured at 90 degrees plus the angle converted from radians.
        /// </summary>
        private void PrepareData1(IEnumerable<ICssPolygonCompModel> concreteItems, InternalForce force, IColumnDataEc2 columnData, double angle, ResGeomImperfectionEc2OneDir result1)
        {
            result1.Ned = force.N;
            result1.Med1 = force.RotateByX(-angle).My;
            result1.Length = columnData.L;
            result1.L0 = ColumnForcesHelper.GetEffectiveLength12(columnData);
            result1.M = ColumnForcesHelper.GetNumberOfVerticalMembers12(columnData);
            result1.EffectConsidered = columnData.EffectConsidered;
            result1.BuildingLenght = columnData.TotalL;
            CssModelOperations.GetMinMaxCoordinate(concreteItems, 90.0 + Conversions.RadiansToDegrees(angle), out double minCoord, out double maxCoord);
            result1.CssHeigth = maxCoord - minCoord;
        }

        /// <summary>
        /// Second main axis: uses Mz of the rotated force and measures the extent at the angle
        /// itself. L0 and M are shared with the first main axis.
        /// </summary>
        private void PrepareData2(IEnumerable<ICssPolygonCompModel> concreteItems, InternalForce force, IColumnDataEc2 columnData, double angle, ResGeomImperfectionEc2OneDir result2)
        {
            result2.Ned = force.N;
            result2.Med1 = force.RotateByX(-angle).Mz;
            result2.Length = columnData.L;
            result2.L0 = ColumnForcesHelper.GetEffectiveLength12(columnData);
            result2.M = ColumnForcesHelper.GetNumberOfVerticalMembers12(columnData);
            result2.EffectConsidered = columnData.EffectConsidered;
            result2.BuildingLenght = columnData.TotalL;
            CssModelOperations.GetMinMaxCoordinate(concreteItems, Conversions.RadiansToDegrees(angle), out double minCoord, out double maxCoord);
            result2.CssHeigth = maxCoord - minCoord;
        }

        /// <summary>
        /// Transforms back the imperfection values to the y and z axes
        /// </summary>
        /// <param name="fi">Imperfection moments transformed to the y and z axes</param>
        /// <param name="designForce">Design internal force</param>
        /// <param name="result">Result to be updated</param>
        /// <param name="resultY">Result values - from y axis</param>
        /// <param name="resultZ">Result values - from z axis</param>
        protected static IResultCheckBase TransformBack(InternalForce fi, InternalForce designForce, ResGeomImperfectionEc2 result, ResGeomImperfectionEc2OneDir resultY, ResGeomImperfectionEc2OneDir resultZ)
        {
            // The work is done on the objects Clone returns, and those objects become the stored
            // ResultY and ResultZ.
            var resY = resultY.Clone() as ResGeomImperfectionEc2OneDir;
            var resZ = resultZ.Clone() as ResGeomImperfectionEc2OneDir;

            // Starts from the unchanged design force; with a null fi the force and eccentricities
            // are left as they were cloned.
            result.RecalculatedForce = new InternalForce(designForce);
            if (fi != null)
            {
                if (designForce.N.IsZero())
                {
                    resY.Ecci = resY.EccDiff = 0.0;
                    resZ.Ecci = resZ.EccDiff = 0.0;
                }
                else
                {
                    // Eccentricity = moment / -N, keeping the sign of the rotated-back moment. For
                    // example, fi.My = 10 and N = -500 give 0.02.
                    resY.Ecci = resY.EccDiff = fi.My / -designForce.N;
                    resZ.Ecci = resZ.EccDiff = fi.Mz / -designForce.N;
                }

                // The rotated-back imperfection moments are added in magnitude, with the sign
                // Tools.Sign gives for each design moment, just as in the user-defined path.
                result.RecalculatedForce.My += Math.Abs(fi.My) * Tools.Sign(result.RecalculatedForce.My);
                result.RecalculatedForce.Mz += Math.Abs(fi.Mz) * Tools.Sign(result.RecalculatedForce.Mz);
            }

            result.ResultY = resY;
            result.ResultZ = resZ;
            // The same result object that was passed in is returned after it has been updated.
            return result;
        }
    }
}
