/*
 * Specializes the tendon geometry component so its instances report the post-tensioned bonded
 * kind.
 */
using GALVENO.Geometry2D;
using GALVENO.ServicesCommon;
using GALVENO.Geometry3D;

namespace GALVENO.Services.Concrete.SectionModel
{
	public class GeomPostTensionedBondedTendonComponent : GeomTendonComponent, IGeomPostTensionedBondedTendonComponent
	{
		
		public GeomPostTensionedBondedTendonComponent(object parent) : base(parent)
		{
		}
		
		/// <summary>
		/// Constant getter with no setter, so the kind depends only on the class chosen.
		/// </summary>
		public override CssTendonModelAttribute TendonAttribute { get => CssTendonModelAttribute.PostTensionedBonded; }		
	}
}
