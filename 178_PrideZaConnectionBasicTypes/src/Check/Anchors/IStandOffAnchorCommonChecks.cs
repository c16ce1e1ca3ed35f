/*
 * Declares stand-off capacity checks for bending, shear, compression and tension. Only the
 * compression and tension members take an optional flag, which defaults to false.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface IStandOffAnchorCommonChecks
    {
        void StandOffBendingCapacityCheck();

        void StandOffShearCapacityCheck();

        void StandOffCompressionCapacity(bool defaultCalculation = false);

        void StandOffTensileCapacityCheck(bool defaultCalculation = false);
    }
}
