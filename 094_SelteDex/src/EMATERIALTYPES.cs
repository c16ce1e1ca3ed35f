/*
 * Lists material kinds as integer codes 0 to 8, plus EAnyMaterial set apart at 100.
 */
namespace SelteDex
{
    public enum EMATERIALTYPES
    {
        ESteelMat = 0,
        ESteelJoistMat = 1,
        ESmartbeamBeamMat = 2,
        EConcreteMat = 3,
        EOtherMat = 4,
        EWallPropConcreteMat = 5,
        EWallPropOtherMat = 6,
        ENoneMaterial = 7,
        EWestokCELLBEAMMat = 8,
        EAnyMaterial = 100
    }
}
