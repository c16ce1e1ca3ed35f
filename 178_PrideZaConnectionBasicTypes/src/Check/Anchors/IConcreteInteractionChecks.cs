/*
 * Declares one void concrete tension-shear interaction check, whose result stays in the
 * implementer's state.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface IConcreteInteractionChecks
    {
        void InteractionTensionShearConcreteCheck();
    }
}
