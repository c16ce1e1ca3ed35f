/*
 * Declares one void steel tension-shear check whose signature equals the one in
 * IAxialLoadBendingInteractionChecks, so a single method can satisfy both.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface ISteelInteractionChecks
    {
        void InteractionTensionShearSteelCheck();
    }
}
