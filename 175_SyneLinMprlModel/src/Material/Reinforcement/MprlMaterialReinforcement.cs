/*
 * Declares an empty abstract base that groups the reinforcement material classes under
 * MprlMaterialBase.
 */
namespace SyneLin.MprlModel.Material.Reinforcement
{
    public abstract class MprlMaterialReinforcement : MprlMaterialBase { }
}
