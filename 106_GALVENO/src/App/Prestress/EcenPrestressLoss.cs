/*
 * Computes stress limits for a prestressing tendon under the ECEN concrete setup, as overrides of
 * the two limit hooks of TendonResultBase. Both limits return null unless the inherited setup is
 * IConcSetupECEN and the tendon material is IMatPrestressSteelECEN. The initial limit branches on
 * the tendon's indication: post-tensioned tendons take the maximum stressing value, while
 * pre-tensioned tendons pick between two candidate limits by comparing them with the tendon's
 * straining force and losses. Under the KalesiIS national annex, bonded tendons have their limit
 * scaled by an exponential factor built from the inherited Delosses list, the friction
 * coefficient, the strand count and a factor attribute.
 */
using GALVENO.DataModel;
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using System;
using System.Linq;
namespace App.Prestress
{
    class EcenPrestressLoss : TendonResultBase
    {
        public EcenPrestressLoss(ITendon tendon) : base(tendon)
        {
        }
        /// <summary>
        /// The long-term limit is the smaller of k9xs times the yield strength and k5 times the
        /// reference strength; e.g. with coefficients 0.75 and 0.85, yield 1600 and reference 1860
        /// give min(1200, 1581) = 1200.
        /// </summary>
        protected override double? GetLimitTendonStress()
        {
            if (this.setup is GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN)
            {
                GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN concSetupECEN = this.setup as GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN;
                double val = concSetupECEN == null ? 0.75 : concSetupECEN.k9xs;
                double val3 = concSetupECEN == null ? 0.85 : concSetupECEN.k5;

                if (this.Tendon.UsedMaterial != null && (this.Tendon.UsedMaterial) is IMatPrestressSteelECEN)
                {
                    return Math.Min(val * ((this.Tendon.UsedMaterial) as IMatPrestressSteelECEN).YieldStrength,
                                    val3 * ((this.Tendon.UsedMaterial) as IMatPrestressSteelECEN).ReferenceStrength);
                }
            }
            return null;
        }
        protected override double? GetLimitInitTendonStress()
        {
            if (this.setup is GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN)
            {
                ITendonCalculationData tendonCalculation = this.Tendon as ITendonCalculationData;
                // Indications other than the four listed fall through and give null.
                switch (tendonCalculation.Indication)
                {
                    case TendonIndication.PostTensionnedBonded:
                    case TendonIndication.PostTensionnedUnbonded:
                        return getMaxPostensionnedStressing();


                    case TendonIndication.PreTensionedDirect:
                    case TendonIndication.PreTensionedIndirect:
                        // Both candidate limits are computed and each becomes a ratio of demand to
                        // limit: straining force over the stressing limit, losses over the
                        // friction-and-elastic limit; a ratio stays zero when its limit is null.
                        double? stressingPre = getMaxPostensionnedStressing();
                        double? time0LossesDiffReinforcing = getMaxPreTensionnedStressingFrictionAndElasticLoss();
                        double lossValue1 = 0;
                        double lossValue2 = 0;
                        if (stressingPre.HasValue)
                        {
                            lossValue1 = tendonCalculation.StrainingForce / stressingPre.Value;
                        }
                        if (time0LossesDiffReinforcing.HasValue)
                        {
                            lossValue2 = tendonCalculation.Losses / time0LossesDiffReinforcing.Value;
                        }
                        // The candidate with the larger ratio is returned, e.g. ratios 0.9 and 0.7
                        // return stressingPre; on a tie the second candidate wins.
                        if (lossValue1 > lossValue2) return stressingPre;
                        return time0LossesDiffReinforcing;
                        
                }
            }
            return null;
        }

        /// <summary>
        /// Base value is min(k6up · yield, k7 · reference). For bonded tendons under the KalesiIS
        /// annex it is multiplied by the factor from getKjPostensioning, and a null factor makes
        /// the whole result null instead of falling back to the unscaled value.
        /// </summary>
        private double? getMaxPostensionnedStressing()
        {
            if (this.setup is GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN)
            {
                IConcSetupECEN concSetupECEN = this.setup as IConcSetupECEN;
                double val = concSetupECEN == null ? 0.8 : concSetupECEN.k6up;
                double val2 = concSetupECEN == null ? 0.9 : concSetupECEN.k7;
                IMatPrestressSteelECEN material = this.Tendon.UsedMaterial as IMatPrestressSteelECEN;
                if (material != null)
                {
                    double valueFunction = Math.Min(val * material.YieldStrength,
                                                   val2 * material.ReferenceStrength);
                    if (this.Tendon is IBondedTendon && (this.setup as IConcSetupECEN).NatAnnexCode == NationalAnnexCode.KalesiIS)
                    {
                        var valKj = getKjPostensioning();
                        if (valKj.HasValue)
                        {
                            return valueFunction * valKj.Value;
                        }
                        return null;
                    }
                    return valueFunction;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns exp(-friction · (lossBeforeStressing + strands · losstot) · (kj - 1)), or null
        /// when the tendon is not bonded or Delosses is empty.
        /// </summary>
        private double? getKjPostensioning()
        {
            if (this.Tendon is IBondedTendon)
            {
                if (this.Delosses.Any())
                {
                    double lossBeforeStressing = 0;
                    double losstot = 0;
                    IBondedTendon bondedTendon = this.Tendon as IBondedTendon;
                    ITendonCalculationData tendonCalculation = this.Tendon as ITendonCalculationData;
                    switch (tendonCalculation.Indication)
                    {
                        // Post-tensioned bonded tendons read the last Delosses entry.
                        case TendonIndication.PostTensionnedBonded:
                            lossBeforeStressing = this.Delosses.Last().TensionValue;
                            losstot = Math.Abs(this.Delosses.Last().SigmaP);
                            break;
                        case TendonIndication.PreTensionedDirect:
                        case TendonIndication.PreTensionedIndirect:
                            double xstrnd = 0;
                            // Pre-tensioned tendons locate the stressing-force point along the
                            // tendon and use the first loss entry bracketing that position within
                            // a tolerance of 1e-6; if none is found both quantities stay zero.
                            bool succes = getXsciForTendon(CharacteristicPoint.StressingForce, out xstrnd);
                            IShortTermLosses[] res = PrestressLossHelper.FindBracketingLosses(this.Delosses, xstrnd, 1e-6);
                            if (res != null && res.Length != 0)
                            {
                                lossBeforeStressing = res[0].TensionValue;
                                losstot = Math.Abs(res[0].SigmaP);
                            }
                            break;
                    }
                    // kj stays 1 when the tendon has no IBondedTendonDataEN attribute, which
                    // zeroes the exponent and gives a factor of exactly 1; an indication matching
                    // no case likewise leaves both quantities zero.
                    double kj = 1;
                    IBondedTendonDataEN factor = ((bondedTendon as IBondedTendon) as IMemberAttributes).GetAttribute<IBondedTendonDataEN>();
                    if (factor != null)
                    {
                        kj = factor.Factor;
                    }
                    // E.g. friction 0.2, lossBeforeStressing 0.5, 3 strands, losstot 0.1 and kj
                    // 1.5 give exp(-0.2 · 0.8 · 0.5) = exp(-0.08) ≈ 0.923.
                    double intermedaircheck = lossBeforeStressing + tendonCalculation.NumberOfStrands * losstot;

                    return Math.Pow(Math.E, -tendonCalculation.FrictionCoefficient * intermedaircheck * (kj - 1));
                }
            }
            return null;
        }
        /// <summary>
        /// Same base value as getMaxPostensionnedStressing, but the KalesiIS scaling uses
        /// getKjPreStressingAndElasticLoss; tendons that are not bonded, or other annexes, get the
        /// unscaled value.
        /// </summary>
        private double? getMaxPreTensionnedStressingFrictionAndElasticLoss()
        {
            if (this.setup is GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN)
            {
                IConcSetupECEN concSetupECEN = this.setup as IConcSetupECEN;
                double val = concSetupECEN == null ? 0.8 : concSetupECEN.k6up;
                double val2 = concSetupECEN == null ? 0.9 : concSetupECEN.k7;
                IMatPrestressSteelECEN material = this.Tendon.UsedMaterial as IMatPrestressSteelECEN;
                if (material != null)
                {
                    double valueFunction = Math.Min(val * material.YieldStrength,
                                                   val2 * material.ReferenceStrength);
                    if (this.Tendon is IBondedTendon)
                    {
                        if ((this.setup as IConcSetupECEN).NatAnnexCode == NationalAnnexCode.KalesiIS)
                        {
                            var valKj = getKjPreStressingAndElasticLoss();
                            if (valKj.HasValue)
                            {
                                return valueFunction * valKj.Value;
                            }
                            return null;
                        }
                    }

                    return valueFunction;
                }
            }
            return null;
        }
        /// <summary>
        /// Same exponential factor as getKjPostensioning, differing only in which loss entries feed
        /// lossBeforeStressing and losstot.
        /// </summary>
        private double? getKjPreStressingAndElasticLoss()
        {
            if (this.Tendon is IBondedTendon)
            {
                if (this.Delosses.Any())
                {
                    double lossBeforeStressing = 0;
                    double losstot = 0;
                    IBondedTendon bondedTendon = this.Tendon as IBondedTendon;
                    ITendonCalculationData tendonCalculation = this.Tendon as ITendonCalculationData;
                    switch (tendonCalculation.Indication)
                    {
                        // The unbonded post-tensioned case reads the last Delosses entry.
                        case TendonIndication.PostTensionnedUnbonded:
                            lossBeforeStressing = this.Delosses.Last().TensionValue;
                            losstot = Math.Abs(this.Delosses.Last().SigmaP);
                            break;
                        case TendonIndication.PreTensionedDirect:
                        case TendonIndication.PreTensionedIndirect:
                            double xstrnd = 0;
                            bool succes = getXsciForTendon(CharacteristicPoint.StressingForce, out xstrnd);
                            IShortTermLosses[] res = PrestressLossHelper.FindBracketingLosses(this.Delosses, xstrnd, 1e-6);
                            if (res != null && res.Length != 0)
                            {
                                // Pre-tensioned tendons use the change from the entry bracketing
                                // the stressing-force point to the last entry; e.g. last
                                // TensionValue 0.6 and bracketed 0.2 give 0.4, and SigmaP
                                // magnitudes are subtracted the same way.
                                lossBeforeStressing = this.Delosses.Last().TensionValue; 
                                lossBeforeStressing -= res[0].TensionValue;
                                losstot = Math.Abs(this.Delosses.Last().SigmaP); 
                                losstot -= Math.Abs(res[0].SigmaP);
                            }
                            break;
                    }
                    double kj = 1;
                    IBondedTendonDataEN factor = ((bondedTendon as IBondedTendon) as IMemberAttributes).GetAttribute<IBondedTendonDataEN>();
                    if (factor != null)
                    {
                        kj = factor.Factor;
                    }
                    // Entries not matched above leave both quantities zero, so the result is
                    // exp(0) = 1.
                    double intermedaircheck = lossBeforeStressing + tendonCalculation.NumberOfStrands * losstot;

                    return Math.Pow(Math.E, -tendonCalculation.FrictionCoefficient * intermedaircheck * (kj - 1));
                }
            }
            return null;
        }
    }
}
