/*
 * Names the stress hypotheses as fixed integers, with 0 as unknown.
 */
namespace Zennefen.RFEM5
{
    // Enumeration Zennefen.RFEM5.HypothesisType
    public enum HypothesisType
    {
        
        UnknownHypothesisType = 0,
        
        VonMisesHypothesis = 1,
        
        TrescaHypothesis = 2,
        
        RankineHypothesis = 3,
        
        BachHypothesis = 4,
    }
}
