using GALVENO;
using CI.Mathematics;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup;
using ECEN = GALVENO.StructModel.Libraries.Material.ECEN;

namespace FireResistance
{
    internal class CreepShrinkageCalculator : CreepAndShrinkageCoeffCalculatorEc2
    {
        internal CreepShrinkageCalculator(NationalAnnexCode setup)
            : base(setup)
        {
        }

        ///<summary> calculated creep coefficient end method for whole CROSS-SECTION  for till
        ///          time infinity
        ///</summary>
        ///<param name = "endCreepCoefficient " > the end creep coefficient</param>
        ///<param name = "t " > age of concrete at required time  [s]</param>
        ///<param name = "t0 " > age of loading [s]</param>
        ///<param name = "tinf " > time infinity [s]</param>
        ///<param name = "rh " > relative humidity [-]</param>
        ///<param name = "useGammalt " > true for consider dislocation of resultant compression up from gravity center of cross-section</param>
        ///<param name = "highStrength">true for high strength concrete</param>   
        ///<param name = "resCreepAndShrinkage " ></param>
        ///<returns>phi(t) [-] the creep coefficient for instance t </returns>
        public override double CalculateCreepCoefficient(double endCreepCoefficient,
                                                         double t,
                                                         double t0,
                                                         double tinf,
                                                         double rh,
                                                         bool useGammalt,
                                                         bool highStrength,
                                                         IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            BasicData[] arr = GetBasicData();
            if (arr.Length < 1)
            {
                return 0;
            }

            double betact = 0.0;

            double fcm = Conversions.SystemToMPa(arr[0].Material.Fcm);
            double h0 = arr[0].H0;

            betact = Betac_t_t0(fcm, rh, h0, tinf, t0);


            // The ratio endCreepCoefficient / betact at time infinity is then multiplied by the
            // betact at time t; a zero betact at time infinity gives NaN instead.
            double CoeffC0 = endCreepCoefficient / betact;

            betact = Betac_t_t0(fcm, rh, h0, t, t0);

            return CoeffC0 * betact;
        }

        ///<summary> calculated creep coefficient for whole CROSS-SECTION  for instance time
        ///</summary>
        ///<param name = "t " > age of concrete at required time [s]</param>
        ///<param name = "t0 " > age of loading [s]</param>
        ///<param name = "ts " > age of concrete at beginning of shrinkage [s]</param>
        ///<param name = "rh " > relative humidity [-]</param>
        ///<param name = "useGammalt " > true for consider dislocation of resultant compression up from gravity center of cross-section</param>
        ///<param name = "highStrength">true for high strength concrete</param>
        ///<param name = "resCreepAndShrinkage " ></param>
        ///<returns>phi(t) [-] the creep coefficient for instance t </returns>
        public override double CalculateCreepCoefficient(double t, double t0, double ts, double rh, bool useGammalt,
            bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage)
        {
            BasicData[] arr = GetBasicData();
            if (arr.Length < 1)
            {
                return 0;
            }

            double phi_Wt = 0.0;

            double Ac = 0;

            BasicData basicDatta;

            for (int i = 0; i < arr.Length; i++)
            {
                double phiPi = 0;

                basicDatta = arr[i];

                // Only items with fck of at least 55 MPa (5.5e+07 Pa, tolerance 1e-10) and cement
                // class CC_SL take the high-strength split into basic and drying creep; all others
                // use the classical formula.
                if (Extension.IsGreaterOrEqual(basicDatta.Material.Fck, 5.5e+07, 1e-10) && (basicDatta.Material.CementClass == ECEN.ConcCementClass.CC_SL))
                {
                    phiPi = B_bc_fcm(basicDatta, t0, t, useGammalt, highStrength) +
                            B_dc_RH_fcm(basicDatta, t0, t, ts, rh, useGammalt);
                }
                else
                {
                    phiPi = ClassicalPhiIt(basicDatta, rh, t0, t, useGammalt, out var h0);
                }


                double Ac_Pi = basicDatta.Ac;

                // Each item is weighted by its concrete area, so the result is an area-weighted
                // mean; for example, phi 2.0 on 0.1 m2 and phi 1.0 on 0.3 m2 gives (0.2 + 0.3) /
                // 0.4 = 1.25.
                phi_Wt += phiPi * basicDatta.Ac;

                Ac += Ac_Pi;
            }

            if (resCreepAndShrinkage != null)
            {
                // The reported Ac, U and H0 come from the first item only, even when the section
                // has several items.
                resCreepAndShrinkage.Ac = arr[0].Ac;
                resCreepAndShrinkage.U = arr[0].U;
                // H0 is divided by 1000 before it is stored in the result.
                resCreepAndShrinkage.H0 = arr[0].H0 / 1000.0;
            }

            // If the total area is zero the division gives NaN or infinity; an empty item list has
            // already returned 0 above.
            return phi_Wt / Ac;
        }

        ///<summary> calculated creep coefficient for part of the cross section and required instance time
        ///</summary>
        ///<param name = "t " > age of concrete at required time [s]</param>
        ///<param name = "t0 " > age of loading [s]</param>
        ///<param name = "ts " > age of concrete at beginning of shrinkage [s]</param>
        ///<param name = "rh " > relative humidity [-]</param>
        ///<param name = "useGammalt " > true for consider dislocation of resultant compression up from gravity center of cross-section</param>
        ///<param name = "highStrength">true for high strength concrete</param>
        ///<param name = "resCreepAndShrinkage " ></param>
        ///<returns>phi(t) [-] the creep coefficient for instance t </returns>
        public override double CalculateCreepCoefficient(int itemIndex,
                                                         double t,
                                                         double t0,
                                                         double ts,
                                                         double rh,
                                                         bool useGammalt,
                                                         bool highStrength,
                                                         IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage =
                                                             null)
        {
            BasicData[] arr = GetBasicData();
            if (arr.Length < 1)
            {
                return 0;
            }

            // itemIndex is not range-checked here; an index outside the item array throws.
            BasicData basicDatta = arr[itemIndex];

            double phiPi = 0;

            if (Extension.IsGreaterOrEqual(basicDatta.Material.Fck, 5.5e+07, 1e-10) && (basicDatta.Material.CementClass == ECEN.ConcCementClass.CC_SL))
            {
                phiPi = B_bc_fcm(basicDatta, t0, t, useGammalt, highStrength) +
                        B_dc_RH_fcm(basicDatta, t0, t, ts, rh, useGammalt);
            }
            else
            {
                phiPi = ClassicalPhiIt(basicDatta, rh, t0, t, useGammalt, out var h0);
            }


            var fct0 = basicDatta.Material.Ecm_t(t0, highStrength);
            var fctInf = basicDatta.Material.Ecm;

            // The creep coefficient is scaled by the modulus at loading age over the 28-day
            // modulus, so loading before 28 days lowers the value.
            return phiPi * fct0 / fctInf;
        }

        ///<summary> calculated shrinkage coefficient for whole CROSS-SECTION for time
        ///</summary>
        ///<param name = "t " > age of concrete at required time [s]</param>
        ///<param name = "ts " > age of concrete at beginning of shrinkage [s]</param>
        ///<param name = "rh " > relative humidity [-]</param>
        ///<param name = "useGammalt " > true for consider dislocation of resultant compression up from gravity center of cross-section</param>
        ///<param name = "highStrength">true for high strength concrete</param>
        ///<param name = "resCreepAndShrinkage " ></param>
        ///<returns>Esc(t) [-] the sum of shrinkage strain = stain_drying + strain_autogneous </returns>
        public override double CalculateShrinkageCoefficient(double t, double ts, double rh, bool useGammalt,
            bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            BasicData[] arr = GetBasicData();

            if (arr.Length < 1)
            {
                return 0;
            }

            double sh = 0.0;

            double Ac = 0;

            for (int i = 0; i < arr.Length; i++)
            {
                double shPi = 0;

                BasicData basicDatta = arr[i];

                // This uses the same high-strength test as the creep methods, so one item always
                // takes the matching creep and shrinkage formulas.
                if (Extension.IsGreaterOrEqual(basicDatta.Material.Fck, 5.5e+07, 1e-10) && (basicDatta.Material.CementClass == ECEN.ConcCementClass.CC_SL))
                {
                    shPi = EpscTotalIt(basicDatta, t, ts, rh, useGammalt, highStrength);
                }
                else
                {
                    shPi = Ec2CreepShrinkageCalculator.ShrinkageStrainForItem(basicDatta, t, ts, rh, useGammalt,
                        resCreepAndShrinkage as ResShrinkageEC2);
                }

                double Ac_Pi = basicDatta.Ac;

                sh += shPi * basicDatta.Ac;
                Ac += Ac_Pi;
            }

            // The result object is filled only when it is a ResShrinkageEC2; any other result type
            // is ignored.
            if (resCreepAndShrinkage is ResShrinkageEC2 resEc2)
            {
                resEc2.T = t;
                resEc2.Ts = ts;
                resEc2.Rh = rh;
                resEc2.ShrinkageCoefficient = sh / Ac;
            }

            return sh / Ac;
        }

        ///<summary> calculated shrinkage coefficient for part of the CROSS-SECTION  for time
        ///</summary>
        ///<param name = "t " > age of concrete at required time [s]</param>
        ///<param name = "ts " > age of concrete at beginning of shrinkage [s]</param>
        ///<param name = "rh " > relative humidity [-]</param>
        ///<param name = "useGammalt " > true for consider dislocation of resultant compression up from gravity center of cross-section</param>
        ///<param name = "highStrength">true for high strength concrete</param>
        ///<param name = "resCreepAndShrinkage " ></param>
        ///<returns>Esc(t) [-] the sum of shrinkage strain = stain_drying + strain_autogneous </returns>
        public override double CalculateShrinkageCoefficient(int itemIndex,
                                                             double t,
                                                             double ts,
                                                             double rh,
                                                             bool useGammalt,
                                                             bool highStrength,
                                                             IResCreepAndShrinkageOneTimeInterval
                                                                 resCreepAndShrinkage = null)
        {
            // A non-positive age returns zero shrinkage before any item data is read.
            if (t <= 0)
            {
                return 0;
            }

            BasicData[] arr = GetBasicData();

            if (arr.Length < 1)
            {
                return 0;
            }

            BasicData basicDatta = arr[itemIndex];

            double shPi;

            if (Extension.IsGreaterOrEqual(basicDatta.Material.Fck, 5.5e+07, 1e-10) && basicDatta.Material.CementClass == ECEN.ConcCementClass.CC_SL)
            {
                shPi = EpscTotalIt(basicDatta, t, ts, rh, useGammalt, highStrength);
            }
            else
            {
                shPi = Ec2CreepShrinkageCalculator.ShrinkageStrainForItem(basicDatta, t, ts, rh, useGammalt,
                    resCreepAndShrinkage as ResShrinkageEC2);
            }

            return shPi;
        }

        ///<summary> calculates the basic creep coefficient of a high strength concrete item
        ///</summary>
        ///<param name = "basicDatta">cross-section item</param>
        ///<param name = "t0">the concrete age at the time of loading</param>
        ///<param name = "t">the concrete age at required time</param>
        ///<param name = "useGammalt">true for eccentricity definition</param>
        ///<param name = "highStrength">true for high strength concrete</param>
        ///<returns>basic creep coefficient for instance t and t0 </returns>
        private double B_bc_fcm(BasicData basicDatta, double t0, double t, bool useGammalt, bool highStrength)
        {
            double B_bc_fcm = 0;

            double B_bc_0 = 0;

            double fcm_t0 = basicDatta.Material.Fcm_t(t0, highStrength);
            double fck = basicDatta.Material.Fck;

            double alpha = 0.0;
            double B_bc_0ForT0 = 0;

            if (basicDatta.Material.SilicaFume)
            {
                // With silica fume, alpha depends on strength at loading; for example, fcm(t0) =
                // 60 MPa gives 3.6 / 60^0.37, about 0.79. Without silica fume it is fixed at 1.4.
                alpha = 3.6 / System.Math.Pow(Conversions.SystemToMPa(fcm_t0), 0.37);

                // fcm_t0 / fck is a ratio of two values in the same unit, so no conversion to MPa
                // is needed here.
                B_bc_0ForT0 = .37 * System.Math.Exp(2.8 * fcm_t0 / fck);
            }
            else
            {
                alpha = 1.4;

                B_bc_0ForT0 = .4 * System.Math.Exp(3.1 * fcm_t0 / fck);
            }

            // Time under load is converted to days, and the expression rises from 0 at t = t0
            // toward alpha as t grows; t earlier than t0 gives the square root of a negative
            // number, which is NaN.
            B_bc_0 = alpha * System.Math.Sqrt(Conversions.SystemToDays(t - t0)) /
                     (System.Math.Sqrt(Conversions.SystemToDays(t - t0)) + B_bc_0ForT0);

            if (useGammalt)
            {
                B_bc_fcm = B_bc_0 * RateCreepGamm_t(t);
            }
            else
            {
                B_bc_fcm = B_bc_0;
            }

            return B_bc_fcm;
        }

        ///<summary> calculates the drying creep coefficient of a high strength concrete item
        ///          from the difference of the drying shrinkage strains at t and t0
        ///</summary>
        ///<param name = "basicDatta">cross-section item</param>
        ///<param name = "t0">the concrete age at the time of loading</param>
        ///<param name = "t">the concrete age at required time</param>
        ///<param name = "ts">time of start drying shrinkage </param>
        ///<param name = "rh">relative humidity [-]</param>
        ///<param name = "useGammalt">true for eccentricity definition</param>
        ///<returns>drying creep coefficient</returns>
        private double B_dc_RH_fcm(
            BasicData basicDatta,
            double t0,
            double t,
            double ts,
            double rh,
            bool useGammalt)
        {
            double B_dc_fcm = 0;

            if (basicDatta.Material.SilicaFume)
            {
                // The drying creep factor is 1000 with silica fume and 3200 without; it multiplies
                // the growth in drying shrinkage strain between loading age and t.
                B_dc_fcm = 1000.0;
            }
            else
            {
                B_dc_fcm = 3200.0;
            }

            // Drying strain at loading age is subtracted, so only drying that happens after
            // loading adds to creep.
            return B_dc_fcm * (Epscd_t_ts(basicDatta, t, ts, rh, useGammalt) - Epscd_t_ts(basicDatta, t0, ts, rh, useGammalt));
        }

        ///<summary> drying shrinkage strain of a high strength concrete item
        ///</summary>
        ///<param name = "basicDatta">cross-section item</param>
        ///<param name = "t">the concrete age at required time</param>
        ///<param name = "ts">time of start drying shrinkage</param>
        ///<param name = "rh">relative humidity [-]</param>
        ///<param name = "useGammalt">true for eccentricity definition</param>
        ///<returns>drying shrinkage strain [-]</returns>
        private double Epscd_t_ts(BasicData basicDatta, double t, double ts, double rh, bool useGammalt)
        {
            double epsilon_cd = 0.0;

            // Under the GB national annex the drying strain comes from the shared classical
            // routine, with a notional size of 2 * Ac / U, and the high-strength formula below is
            // skipped.
            if (Annex == NationalAnnexCode.GBNA)
            {
                return Ec2CreepShrinkageCalculator.CreepCoefficientAtTime(
                    Ec2CreepShrinkageCalculator.DryingShrinkageBase(basicDatta, rh),
                    t,
                    ts,
                    2.0 * basicDatta.Ac / basicDatta.U,
                    useGammalt,
                    null);
            }

            double fck = Conversions.SystemToMPa(basicDatta.Material.Fck);
            double h0 = basicDatta.H0;

            double k_fck = 0.0;

            // k_fck is 18 up to 55 MPa and falls linearly above; for example, 80 MPa gives 30 -
            // 0.21 * 80 = 13.2.
            if (Extension.IsLesserOrEqual(fck, 55.0, 0.001))
            {
                k_fck = 18.0;
            }
            else
            {
                k_fck = 30.0 - 0.21 * fck;
            }

            double beta_cd2 = 0.0;

            if (basicDatta.Material.SilicaFume)
            {
                beta_cd2 = 0.007;
            }
            else
            {
                beta_cd2 = 0.021;
            }

            var t_ts = Conversions.SystemToDays(t - ts);

            // rh is a fraction and is scaled by 100 to percent; 1e-06 turns the bracketed value
            // into strain. The time term t_ts / (t_ts + beta_cd2 * h0^2) rises from 0 at ts toward
            // 1.
            epsilon_cd = k_fck * (72.0 * System.Math.Exp(-0.046 * fck) + 75.0 - rh * 100.0) * t_ts * 1e-06 /
                         (t_ts + beta_cd2 * System.Math.Pow(h0, 2.0));

            if (useGammalt)
            {
                epsilon_cd *= RateCreepGamm_t(t);
            }

            return epsilon_cd;
        }

        ///<summary> autogenous shrinkage strain of a high strength concrete item
        ///</summary>
        ///<param name = "basicDatta">cross-section item</param>
        ///<param name = "t">the concrete age at required time</param>
        ///<param name = "rh">relative humidity [-]</param>
        ///<param name = "highStrength">true for high strength concrete</param>
        ///<returns>autogenous shrinkage strain [-]</returns>
        private double Epsca_t(BasicData basicDatta, double t, double rh, bool highStrength)
        {
            double epsilon_ca = 0.0;

            double fcm_t = basicDatta.Material.Fcm_t(t, highStrength);
            double fck = basicDatta.Material.Fck;

            // 28 days
            if (Extension.IsLesser(t, 2.4192e+06, 0.001))
            {
                double ratio = fcm_t / fck;

                // For a strength ratio below 0.1, autogenous strain is held at zero, so 2.2 *
                // ratio - 0.2 cannot go negative.
                if (Extension.IsLesser(ratio, 0.1, 1e-06))
                {
                    epsilon_ca = 0.0;
                }
                else
                {
                    // fck is in Pa and is converted to MPa here; for example, fck = 60 MPa and
                    // ratio 0.5 give 40 * 0.9 * 1e-06 = 3.6e-05.
                    epsilon_ca = (Conversions.SystemToMPa(fck) - 20.0) * (2.2 * ratio - 0.2) * 1e-06;
                }
            }
            else
            {
                // At 28 days the exponent is -28 / 96, so the factor is about 2.8 - 1.1 * 0.747,
                // or 1.98.
                epsilon_ca = (Conversions.SystemToMPa(fck) - 20.0) *
                             (2.8 - 1.1 * System.Math.Exp(Conversions.SystemToDays(-t) / 96.0)) * 1e-06;
            }

            return epsilon_ca;
        }

        /// <summary> 
        ///          Calculation of the total shrinkage strain of a high strength concrete item
        ///          </summary>
        ///<param name = "basicDatta">cross-section item</param>
        ///<param name = "t">the concrete age at required time</param>
        ///<param name = "ts">time of start drying shrinkage</param>
        ///<param name = "rh">relative humidity [-]</param>
        ///<param name = "useGammalt">true for eccentricity definition</param>
        ///<param name = "highStrength">true for high strength concrete</param>
        ///<returns>Esc(t) [-] the sum of shrinkage strain = stain_drying + strain_autogneous </returns>
        private double EpscTotalIt(BasicData basicDatta, double t, double ts, double rh, bool useGammalt,
            bool highStrength)
        {
            return Epscd_t_ts(basicDatta, t, ts, rh, useGammalt) + Epsca_t(basicDatta, t, rh, highStrength);
        }

        /// <summary>
        /// The graph methods return null, so callers receive no curve from this calculator.
        /// </summary>
        public override Graph Epsca()
        {
            return null;
        }

        public override Graph Epscs(double ts, double rh, bool useGammalt)
        {
            return null;
        }

        public override Graph Epscd(double ts, double rh, bool useGammalt)
        {
            return null;
        }
    }
}
