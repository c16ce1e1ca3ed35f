/*
 * Computes the Eurocode loss components of prestress for one pretensioned tendon from the
 * stressing bed that the calculation data returns, read as IStressingBedEc2. Elastic shortening,
 * thermal, shrinkage and total loss return 0 when there is no such bed, and the three stress
 * losses come out as negative values. The tendon, cross-section and data are held by
 * PretensionedLossBase and read through its protected properties. Private members pick
 * transmission length calculators and coefficients from the national annex, section height,
 * release method and prestress steel type.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using CI.Mathematics;
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using System.Collections.Generic;
using System.Windows;

namespace App.Prestress
{
    internal partial class Ec2PretensionedLoss : PretensionedLossBase
    {
        public Ec2PretensionedLoss(ITendon tendon, ICrossSection crossSection, IPretensionedCalculationData data) : base(tendon, crossSection, data) { }



        /// <summary>
        /// Gives a loss of SteelElasticModulus * Es * (n - 1) / (2 * n * RepetitionsOfStressing),
        /// negated, where n is the number of tendons. A missing bed, a bed not at constant
        /// stressing force, a count below one or a repetition value at or below zero gives 0.
        /// </summary>
        internal override double CalculateElasticShortening()
        {
            if (CalculationData == null)
                return 0;
            IStressingBedEc2 stressingBed = CalculationData.GetStressingBed() as IStressingBedEc2;
            if (stressingBed == null)
                return 0;
            if (!stressingBed.IsAtConstantStressingForce)
                return 0;

            double Es = stressingBed.ModulusOfElasticityOfPrestressingSteel;

            // number of tendons used for calculations
            int numberOfTendons = stressingBed.NumberOfTendons;
            double RepetitionsOfStressing = stressingBed.RepetitionsOfStressing;
            // Any other TypeOfDefiningNumberOfUnits keeps the NumberOfTendons entered on the bed.
            switch (stressingBed.TypeOfDefiningNumberOfUnits)
            {
                case TypeOfDefiningNumberOfUnits.FromTendonGroupsInCrossSection:
                    // Counts every tendon that the calculation data returns, not only those of
                    // this tendon's group.
                    numberOfTendons = this.CountPretensionedTendons();
                    break;

                case TypeOfDefiningNumberOfUnits.EvalueateBasedOnTendonLength:
                    numberOfTendons = CalculateNumberOfUnits();
                    break;
            }

            // With exactly one tendon the (n - 1) factor already makes the loss zero, so this
            // check only guards against zero or negative counts.
            if (numberOfTendons < 1) return 0;

            if (MathHelper.IsLessThanOrEqual(RepetitionsOfStressing, 0, 1e-6))
            {
                return 0;
            }
            // Example: n = 4 and RepetitionsOfStressing = 2 give 3 / (2 * 4 * 2) = 0.1875, so the
            // result is -0.1875 * SteelElasticModulus * Es.
            return -this.SteelElasticModulus * Es * (numberOfTendons - 1) / (RepetitionsOfStressing * numberOfTendons * 2);
        }

        // Concrete thermal expansion coeficient alpha is dependent on concrete grade
        internal override double CalculateThermalLoss()
        {
            if (CalculationData == null)
                return 0;

            // Default for when the cross-section has no concrete component; a concrete material
            // found in the section replaces it.
            double concreteThermalExpansionCoeficientAlpha = 12E-06;

            var concrete = this.ConcreteMaterial;
            if (concrete != null)
            {
                concreteThermalExpansionCoeficientAlpha = concrete.ThermalExpansion;
            }


            IStressingBedEc2 stressingBed = CalculationData.GetStressingBed() as IStressingBedEc2;
            if (stressingBed == null)
                return 0;

            // The thermal loss applies only while the bed is curing; otherwise it is 0.
            if (!stressingBed.IsStressingBedCuring)
                return 0;

            double thermalLossFactor = stressingBed.ThermalLossFactor;
            double setupTemperatureOfConcrete = stressingBed.SetupTemperatureOfConcrete;
            double stressingTemperature = stressingBed.StressingTemperature;

            // Example: factor 0.5, modulus 195000, alpha 12E-06, setup 60 and stressing 20 give
            // -0.5 * 195000 * 12E-06 * 40 = -46.8. A setup temperature below the stressing
            // temperature turns the sign positive.
            return -1 * thermalLossFactor * this.SteelElasticModulus * concreteThermalExpansionCoeficientAlpha * (setupTemperatureOfConcrete - stressingTemperature);
        }

        /// <summary>
        /// Returns the DIN calculator only when the annex is DIN_1045_2008 and the tendon steel
        /// area is above 0.0001. A null setup, any other annex or a smaller area gives the ECEN
        /// calculator.
        /// </summary>
        ITransmissionLength GetTransmissionLengthCalculation(IConcSetupECEN concSetup)
        {
            if (concSetup != null && concSetup.NationalAnnex == NationalAnnexCode.DIN_1045_2008)
            {
                if (MathHelper.IsGreaterThan(this.Tendon.SteelArea, 0.0001, 1e-10))
                {
                    var calc = new TransmissionLengthEc2_DIN();
                    // The group data is read from the tendon's attributes. If no such attribute is
                    // found, the two values are left as the new calculator has them.
                    IPretensionedTendonGroupDataEN grData = (this.Tendon as IMemberAttributes).GetAttribute<IPretensionedTendonGroupDataEN>();
                    if (grData != null)
                    {
                        calc.LossOfPrestressOriginatingAtAnchorages_Delta_SigmaPa_ksh1 = grData.LossOfPrestressOriginatingAtAnchorages_Delta_SigmaPa_ksh1;
                        calc.MeanTensileStrengthOfConcrete_fctm_0_Concrete_N_mm2_ksh2 = grData.MeanTensileStrengthOfConcrete_fctm_0_Concrete_N_mm2_ksh2;
                    }
                    return calc;
                }
            }
            return new TransmissionLengthEc2_ECEN();
        }

        internal override double CalculateShrinkageLoss()
        {
            double loss = 0;
            IStressingBedEc2 stressingBed = CalculationData.GetStressingBed() as IStressingBedEc2;
            if (stressingBed == null)
                return loss;
            // avoid division by zero
            if (MathHelper.IsZero(stressingBed.RepetitionsOfStressing, 1e-9)) return loss;

            // Example: ShorteningOfStressingBed 0.002, modulus 195000 and RepetitionsOfStressing 2
            // give -(0.002 * 195000) / 2 = -195.
            loss = -(stressingBed.ShorteningOfStressingBed * this.SteelElasticModulus) / stressingBed.RepetitionsOfStressing;
            return loss;
        }

        /// <summary>
        /// Returns the tendon's initial strain (StressInSteel / SteelElasticModulus) times a
        /// multiplier. With a bed, the multiplier is the bed's RepetitionsOfStressing. Without one,
        /// it is the summed length of the tendon's calculation polylines. Example: stress 1400,
        /// modulus 195000 and polylines of 10 and 5 give 1400 / 195000 * 15, about 0.1077.
        /// </summary>
        internal override double CalculateFrictionLength()
        {
            double strain = 0;
            IStressingBedEc2 stressingBed = CalculationData.GetStressingBed() as IStressingBedEc2;
            if (stressingBed != null)
            {
                strain = stressingBed.RepetitionsOfStressing;
            }
            else
            {
                IEnumerable<IPolyLine3D> polylines = this.Tendon.GetCalculationLine().GetPolyLines();
                foreach (IPolyLine3D pline in polylines)
                {
                    double length = pline.GetLength();
                    strain += length;
                }
            }
            // The tendon must also implement ITendonCalculationData for StressInSteel to be read.
            return (this.Tendon as ITendonCalculationData).StressInSteel / this.SteelElasticModulus * strain;
        }

        internal override double CalculateTotalLoss()
        {
            IStressingBedEc2 stressingBed = CalculationData.GetStressingBed() as IStressingBedEc2;
            if (stressingBed == null)
                return 0;

            // Returns the bed's shortening as it stands, with no sign change and no scaling by
            // modulus or repetitions.
            return stressingBed.ShorteningOfStressingBed;
        }


        /// <summary>
        /// Gives 3.2 for the two Y1860 ECEN types and for steel that is not ECEN, and 2.7 for every
        /// other ECEN type.
        /// </summary>
        double Rho_1
        {
            get
            {
                var prestressMat = PrestressSteel as IMatPrestressSteelECEN;
                if (prestressMat != null)
                {
                    if (prestressMat.PrestressSteelType == PrestressSteelType.Y1860S7WithLE10 || prestressMat.PrestressSteelType == PrestressSteelType.Y1860S3WithLE10)
                        return 3.2;
                    else if (prestressMat.PrestressSteelType == PrestressSteelType.Y1830S7WithLE10)
                        return 2.7;
                    else
                        return 2.7;
                }
                else
                    return 3.2;
            }
        }

        /// <summary>
        /// Gives 1.4 only for the Y1830S7WithLE10 ECEN type, and 1.2 for every other ECEN type and
        /// for steel that is not ECEN.
        /// </summary>
        double Rho_2
        {
            get
            {
                var prestressMat = PrestressSteel as IMatPrestressSteelECEN;
                if (prestressMat != null)
                {
                    if (prestressMat.PrestressSteelType == PrestressSteelType.Y1860S7WithLE10 || prestressMat.PrestressSteelType == PrestressSteelType.Y1860S3WithLE10)
                        return 1.2;
                    else if (prestressMat.PrestressSteelType == PrestressSteelType.Y1830S7WithLE10)
                        return 1.4;
                    else
                        return 1.2;
                }
                else
                    return 1.2;
            }
        }

        /// <summary>
        /// Starts at 0.7 and raises it to 1 depending on the bounding box height and on the tendon
        /// centre's height above the box bottom. With no cross-section it stays 0.7.
        /// </summary>
        double Alpha(ITendon tendon)
        {
            double alpha = 0.7;
            // check that ITendon tendon lies in Centroid of CrossSection
            if (CrossSection != null)
            {
                Rect rect = CrossSection.GetBoundingBoxGeometricCentre();
                double height = rect.Height;
                // Sections up to 0.25 high, within 1e-10, get 1 wherever the tendon lies.
                if (MathHelper.IsLessThanOrEqual(height, 0.25, 1e-10))
                {
                    alpha = 1;
                }
                else
                {
                    Point pt = GetGeometricCentreOfTendon(tendon);
                    // Measured from the bounding box Y, so the value is the tendon centre's offset
                    // from the box edge.
                    double tdonYCoord = pt.Y - rect.Y;
                    // Example: height 0.8 with the tendon at 0.4 gives 1, because 0.4 <= 0.8 - 0.3
                    // = 0.5. Height 0.4 with the tendon at 0.3 keeps 0.7, because 0.3 > 0.25.
                    if (MathHelper.IsGreaterThan(height, 0.6, 1e-10))
                    {
                        // In sections over 0.6 high, alpha is 1 only when the tendon sits at least
                        // 0.3 below the top, within 1e-10; any higher position keeps 0.7.
                        if (MathHelper.IsLessThanOrEqual(tdonYCoord, height - 0.3, 1e-10))
                        {
                            alpha = 1;
                        }
                    }
                    else if (MathHelper.IsGreaterThan(height, 0.25, 1e-10))
                    {
                        // Between 0.25 and 0.6 high, the tendon must sit at most 0.25 above the
                        // bottom.
                        if (MathHelper.IsLessThanOrEqual(tdonYCoord, 0.25, 1e-10))
                        {
                            alpha = 1;
                        }
                    }
                }
            }
            return alpha;
        }

        /// <summary>
        /// Release in the stressing bed gives 1.0. Factory release, a null result or no calculation
        /// data gives 1.25.
        /// </summary>
        double Beta
        {
            get
            {
                double beta = 1.25;

                if (CalculationData != null)
                {
                    // A missing bed, one that is not an IStressingBedEc2, or any other release
                    // value keeps 1.25.
                    switch ((this.CalculationData.GetStressingBed() as IStressingBedEc2)?.TendonReleasing)
                    {
                        case TendonReleasing.StressingBed:
                            beta = 1.0;
                            break;
                        case TendonReleasing.Factory:
                            beta = 1.25;
                            break;
                    }
                }
                return beta;
            }
        }

        /// <summary>
        /// Gives 0.19 for the two Y1860 ECEN types and for steel that is not ECEN, and 0.25 for
        /// every other ECEN type.
        /// </summary>
        double Mu
        {
            get
            {
                var prestressMat = PrestressSteel as IMatPrestressSteelECEN;
                if (prestressMat != null)
                {
                    if (prestressMat.PrestressSteelType == PrestressSteelType.Y1860S7WithLE10 || prestressMat.PrestressSteelType == PrestressSteelType.Y1860S3WithLE10)
                        return 0.19;
                    else
                        return 0.25;
                }
                else
                    return 0.19;
            }
        }
    }

}
