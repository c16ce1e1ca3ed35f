/*
 * Copies the ASTM steel strength fields Rt, Ry, fy and fu onto the target, then the shared base
 * properties.
 */
namespace GALVENO.StructModel.Libraries.Material.American
{
	public class MaterialHelperAmerican : MaterialHelper
	{
		public static void CopySteelPropertyMaterial(IMatSteelASTM source, IMatSteelASTM target)
		{
			target.Rt = source.Rt;
			target.Ry = source.Ry;
			target.fy = source.fy;
			target.fu = source.fu;

			CopyBasePropertyMaterial(source, target);
		}
	}
}
