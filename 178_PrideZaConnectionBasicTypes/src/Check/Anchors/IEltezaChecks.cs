/*
 * Declares one void anchor bearing resistance check, whose result is held by the implementer
 * rather than returned.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface IEltezaChecks
    {
        void AnchorBearingResistanceCheck();
    }
}
