using SyneLin.MprlModel;
using System.Linq;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    public class MaterialHelperAASHTO : MaterialHelper
    {

        /// <summary>
        /// Copy all base property from source to target
        /// </summary>
        /// <param name="source">Source material</param>
        /// <param name="target">Target material</param>
        public static void CopySteelPropertyMaterial(IMatSteelAASHTO source, IMatSteelAASHTO target)
        {
            // Copies the AASHTO-specific ratios first, then the steel strengths through IMatSteel,
            // then the shared base properties.
            target.Rt = source.Rt;
            target.Ry = source.Ry;
            ((IMatSteel)target).fy = ((IMatSteel)source).fy;
            ((IMatSteel)target).fu = ((IMatSteel)source).fu;
            // The base copy runs last, so anything it also sets overrides the values assigned
            // above.
            MaterialHelper.CopyBasePropertyMaterial(source, target);
        }
    }
}
