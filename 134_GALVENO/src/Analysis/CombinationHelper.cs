/*
 * Maps each combination type to the basic type used by the advanced method. Upper and lower
 * variants of characteristic, frequent and quasi-permanent fold into their base type, and every
 * other listed type maps to itself. Any value without a case throws, so a new CombinationType
 * member needs a case here.
 */
namespace GALVENO.Analysis
{
    public static class CombinationHelper
    {
        public static CombinationType GetCombinationTypeAdvancedMethod(CombinationType combinationType)
        {
            switch (combinationType)
            {
                // The Sup and Inf variants drop their suffix. For example, FrequentInf and
                // FrequentSup both give Frequent, and CharacteristicSup gives Characteristic.
                case CombinationType.CharacteristicSup:
                    return CombinationType.Characteristic;
                case CombinationType.QuasiPermanentSup:
                    return CombinationType.QuasiPermanent;
                case CombinationType.CharacteristicInf:
                    return CombinationType.Characteristic;
                case CombinationType.QuasiPermanentInf:
                    return CombinationType.QuasiPermanent;
                case CombinationType.FrequentInf:
                    return CombinationType.Frequent;
                case CombinationType.FrequentSup:
                    return CombinationType.Frequent;

                // From here on, each case returns its input unchanged. The explicit case is still
                // needed, because any value not listed reaches the throwing default.
                case CombinationType.Characteristic:
                    return CombinationType.Characteristic;
                case CombinationType.QuasiPermanent:
                    return CombinationType.QuasiPermanent;
                case CombinationType.Frequent:
                    return CombinationType.Frequent;

                case CombinationType.Fundamental:
                    return CombinationType.Fundamental;
                case CombinationType.Accidental:
                    return CombinationType.Accidental;
                case CombinationType.NotDefined:
                    return CombinationType.NotDefined;

                case CombinationType.FatigueResponse:
                    return CombinationType.FatigueResponse;
                case CombinationType.FatigueCyclicResponse:
                    return CombinationType.FatigueCyclicResponse;
                case CombinationType.FatiguePermanentResponse:
                    return CombinationType.FatiguePermanentResponse;

                case CombinationType.ULS:
                    return CombinationType.ULS;
                case CombinationType.SLS:
                    return CombinationType.SLS;
                case CombinationType.FireResistance:
                    return CombinationType.FireResistance;      
                case CombinationType.CharacteristicGroup:
                    return CombinationType.CharacteristicGroup;
                case CombinationType.FrequentGroup:
                    return CombinationType.FrequentGroup;
                case CombinationType.PermanentGroup:
                    return CombinationType.PermanentGroup;
                // Reached for any enum value that has no case above, including any member added to
                // CombinationType later.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }    
}
