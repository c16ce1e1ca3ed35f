/*
 * Declares only the lever-arm anchor shear check, with the same signature that IAnchorCommonChecks
 * also declares.
 */
namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface ILeverArmChecks
    {
        void AnchorShearResistanceCheckLeverArm();
    }
}
