
/*
 * Copies the Canadian steel strengths Rt, Ry, fy and fu from source to target, then the base
 * properties through CopyBasePropertyMaterial.
 */
namespace GALVENO.StructModel.Libraries.Material.Canadian
{
	public class MaterialHelperCAN : MaterialHelper
	{
		#region Public Interface

		public static void CopySteelPropertyMaterial(IMatSteelCAN source, IMatSteelCAN target)
		{
			target.Rt = source.Rt;
			target.Ry = source.Ry;
			target.fy = source.fy;
			target.fu = source.fu;

			CopyBasePropertyMaterial(source, target);
		}

		#endregion
	}
}
