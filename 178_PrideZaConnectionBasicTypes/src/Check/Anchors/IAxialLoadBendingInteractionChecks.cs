/*
 * Pairs a steel tension-shear interaction check with a compression-bending interaction check. Both
 * are void and take no parameters.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface IAxialLoadBendingInteractionChecks
    {
        void InteractionTensionShearSteelCheck();
        void CompressionBendingInteractionCheck();
    }
}
