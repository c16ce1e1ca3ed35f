/*
 * Copies Chinese-code steel strength values (both PhiOM factors, fy, fu and MaterialStrength) from
 * one material to another, then passes the pair to the inherited base-property copy.
 */
namespace GALVENO.StructModel.Libraries.Material.CHN
{

    internal class MaterialHelperCHN : MaterialHelper
    {
        #region PUBLIC

        public static void CopySteelPropertyMaterial(IMatSteelCHN source, IMatSteelCHN target)
        {
            target.PhiOMFy = source.PhiOMFy;
            target.PhiOMFu = source.PhiOMFu;

            target.fy = source.fy;
            target.fu = source.fu;
            target.MaterialStrength = source.MaterialStrength;

            CopyBasePropertyMaterial(source, target);
        }

        #endregion
    }
}
