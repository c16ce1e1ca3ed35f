/*
 * Holds analysis options as plain settable properties, split into one sealed class per KeyPrefix
 * tag, so each tag carries only the options listed for it. The classes have no logic and share no
 * base type. Unset properties keep the language defaults: enum values 0, bools false and doubles
 * 0.
 */
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    [KeyPrefix("US")]
    public sealed class AnalysisGeneralUS
    {
        public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }
        public bool BaseMetalCapacityAtFusionFace { get; set; }
        public bool DeformationAtBoltHoleAtServiceLoadIsDesignConsideration { get; set; }
    }

    [KeyPrefix("CAN")]
    public sealed class AnalysisGeneralCAN
    {
        public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }
        public bool BaseMetalCapacityAtFusionFace { get; set; }
    }

    [KeyPrefix("AUS")]
    public sealed class AnalysisGeneralAUS
    {
        public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }
    }

    /// <summary>
    /// The RU class has two enum options plus a double factor, and no ConcreteBreakoutResistance
    /// setting, which only the US, CAN and AUS classes carry.
    /// </summary>
    [KeyPrefix("RU")]
    public sealed class AnalysisGeneralRU
    {
        public PreloadedBoltsLoadTypeSNIP PreloadedBoltsLoadType { get; set; }
        public FrictionJointServiceFactorSNIP FrictionJointServiceFactor { get; set; }
        public double FactorForAnchorLoadingType { get; set; }
    }

    [KeyPrefix("CHN")]
    public sealed class AnalysisGeneralCHN
    {
        public WeldLoadTypeCHN WeldLoading { get; set; }
        public bool ReinforcedConcrete { get; set; }
    }
    
    [KeyPrefix("IND")]
    public sealed class AnalysisGeneralIND
    {
        public CrtCompCheckIS ConcreteInCompressionCheck { get; set; }
    }
    
    [KeyPrefix("HKG")]
    public sealed class AnalysisGeneralHKG
    {
        public WeldCheckMethodHK FilletWeldCheck { get; set; }
    }
}
