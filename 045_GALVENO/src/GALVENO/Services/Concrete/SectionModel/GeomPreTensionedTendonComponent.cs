/*
 * Specializes the tendon geometry component so its instances report the pre-tensioned kind.
 */
using GALVENO.Geometry2D;
using GALVENO.ServicesCommon;
using GALVENO.Geometry3D;

namespace GALVENO.Services.Concrete.SectionModel
{
	public class GeomPreTensionedTendonComponent : GeomTendonComponent, IGeomPreTensionedTendonComponent
	{
		
		/// <summary>
		/// Hands the parent object straight to the base constructor and sets nothing else.
		/// </summary>
		public GeomPreTensionedTendonComponent(object parent) : base(parent)
		{
		}
		
		public override CssTendonModelAttribute TendonAttribute { get => CssTendonModelAttribute.PreTensioned; }		
	}
}
