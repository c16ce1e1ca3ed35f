
/*
 * Declares one void check for combined steel-and-concrete tension-shear interaction of anchors.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface ISteelConcreteInteractionChecks
    {
        void InteractionTensionShearSteelConcreteCheck();
    }
}
