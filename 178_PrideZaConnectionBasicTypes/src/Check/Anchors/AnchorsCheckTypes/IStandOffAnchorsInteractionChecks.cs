/*
 * Declares the steel and concrete tension-shear interaction checks for stand-off anchors. Both
 * return void, so their results stay in the implementer's state.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCheckTypes
{
    public interface IStandOffAnchorsInteractionChecks
    {
        void StandOffInteractionTensionShearSteelCheck();
        void StandOffInteractionTensionShearConcreteCheck();
    }
}
