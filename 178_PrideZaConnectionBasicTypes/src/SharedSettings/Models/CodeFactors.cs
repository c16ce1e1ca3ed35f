/*
 * Holds numeric factors for each KeyPrefix tag. The per-tag classes derive from an empty Shared
 * CodeFactors base, so a CodeFactors reference can hold any of them, but a downcast is needed to
 * reach the numbers. CodeFactorsUS has no factors of its own. It groups two sealed classes, LRFD
 * and ASD, which do not derive from the base. All values are plain doubles with no defaults set,
 * so an unset factor is 0.
 */
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// Has no members and is left unsealed so the tag classes can derive from it. It keeps the
    /// Shared KeyPrefix, while each subclass carries its own tag.
    /// </summary>
    [KeyPrefix("Shared")]
    public class CodeFactors
    {
    }

    [KeyPrefix("EN")]
    public sealed class CodeFactorsEN : CodeFactors
    {
        public double GammaM0 { get; set; }
        public double GammaM1 { get; set; }
        public double GammaM2 { get; set; }
        public double GammaM3 { get; set; }
        public double GammaC { get; set; }
        public double GammaInst { get; set; }
        public double GammaMfi { get; set; }
        public double GammaMu { get; set; }
    }

    /// <summary>
    /// Unlike its sibling classes, this one has no KeyPrefix; both nested groups are tagged US
    /// instead. Either reference stays null until it is set.
    /// </summary>
    public sealed class CodeFactorsUS : CodeFactors
    {
        public CodeFactorsLRFD LRFD { get; set; }
        public CodeFactorsASD ASD { get; set; }
    }

    [KeyPrefix("US")]
    public sealed class CodeFactorsLRFD
    {
        public double TensileAndShearStrengthBolts { get; set; }
        public double CombinedTensileAndShearStrengthBolts { get; set; }
        public double BearingAtBoltHoles { get; set; }
        public double FilletWelds { get; set; }
        public double MaterialResistanceFactor { get; set; }
        public double SlipResistantJoint { get; set; }
        public double StrengthReductionFactorForAnchorsInTension { get; set; }
        public double StrengthReductionFactorForAnchorsInShear { get; set; }
    }

    /// <summary>
    /// Has the same bolt, bearing, weld and slip entries as the LRFD class. It has
    /// MaterialSafetyFactor in place of MaterialResistanceFactor and no anchor reduction factors.
    /// </summary>
    [KeyPrefix("US")]
    public sealed class CodeFactorsASD
    {
        public double TensileAndShearStrengthBolts { get; set; }
        public double CombinedTensileAndShearStrengthBolts { get; set; }
        public double BearingAtBoltHoles { get; set; }
        public double FilletWelds { get; set; }
        public double MaterialSafetyFactor { get; set; }
        public double SlipResistantJoint { get; set; }
    }

    [KeyPrefix("CAN")]
    public sealed class CodeFactorsCAN : CodeFactors
    {
        public double StructuralSteelPhi { get; set; }
        public double BoltsPhib { get; set; }
        public double WeldPhiw { get; set; }
    }

    [KeyPrefix("AUS")]
    public sealed class CodeFactorsAUS : CodeFactors
    {
        public double StructuralSteelPlyInBearing { get; set; }
        public double BoltsInTensionAndShear { get; set; }
        public double PreloadedBolts { get; set; }
        public double Welds { get; set; }
        public double AnchorsConcreteFailureModes { get; set; }
        public double ConcreteInBearing { get; set; }
    }
    
    [KeyPrefix("IND")]
    public sealed class CodeFactorsIND : CodeFactors
    {
        public double GammaM0 { get; set; }
        public double GammaM1 { get; set; }
        public double GammaMf { get; set; }
        public double GammaMb { get; set; }
        public double GammaMw { get; set; }
    }
    
    [KeyPrefix("HKG")]
    public sealed class CodeFactorsHKG : CodeFactors
    {
        public double GammaM1 { get; set; }
        public double GammaM2 { get; set; }
        
        /// <summary>
        /// GammaM is kept apart from the numbered GammaM1 and GammaM2, and nothing here links it to
        /// them.
        /// </summary>
        public double GammaM { get; set; }
    }
    
    [KeyPrefix("RU")]
    public sealed class CodeFactorsRU : CodeFactors
    {
        public double ServiceFactorGammaC { get; set; }
        public double FactorForConcreteGammaBt { get; set; }
        public double FactorForAnchorInstalationGammaNp { get; set; }
        public double FactorForAnchorInstalationGammaNc { get; set; }
        public double FactorForAnchorInstalationGammaVcp { get; set; }
        public double FactorForAnchorInstalationGammaVc { get; set; }
    }
}
