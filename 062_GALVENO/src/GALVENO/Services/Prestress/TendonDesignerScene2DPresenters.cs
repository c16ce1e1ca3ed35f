/*
 * Kinds of 2D scene the tendon designer can present, such as geometry, losses, grids, equivalent
 * load and stress.
 */
using GALVENO.Common.CheckMember;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Prestress
{
	public enum TendonDesignerScene2DPresenters
	{
		NoResult,

		DesignBeamGeometry,

		Positions,

		TendonGeometry,

		EquivalentLoad,

		Losses,

		TendonGeometryWithGridX,

		TendonGeometryWithGridYZ,

		Stress
	}
}
