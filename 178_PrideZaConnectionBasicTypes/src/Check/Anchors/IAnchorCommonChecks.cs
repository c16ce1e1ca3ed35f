/*
 * Declares the full set of anchor tension, shear and interaction checks, plus ExecuteChecks. Every
 * member returns void, so each check records its outcome in the implementer's state instead of
 * returning it.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface IAnchorCommonChecks
    {
        /// <summary>
        /// Callers that omit the argument get defaultCalculation false. This is the only member of
        /// this interface that takes a flag.
        /// </summary>
        void BoltTensionResistanceCheck(bool defaultCalculation = false);

        void ConeTensionBreakoutResistanceCheck();

        void ConcretePullOutResistanceCheck();

        void ConcreteSideFaceBlowOutResistanceCheck();

        void AnchorShearResistanceCheck();

        /// <summary>
        /// Has the same signature as ILeverArmChecks.AnchorShearResistanceCheckLeverArm, so a class
        /// that implements both interfaces can satisfy them with one method.
        /// </summary>
        void AnchorShearResistanceCheckLeverArm();

        void ConcreteShearBreakOutResistanceCheck();

        void ConcreteShearPryOutResistanceCheck();

        void InteractionTensionShearCheck();

        void ExecuteChecks();
    }
}
