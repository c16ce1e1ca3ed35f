/*
 * Kinds of table the tendon designer can show, from point and line tables to tendon tables.
 */
namespace GALVENO.Services.Prestress
{
	public enum TendonDesignerTableTypes
	{
		NoSet,
		PointTable,

		LineTable,

		TendonPointGridXTable,

		TendonPointGridYZTable,

		TendonDetailParametersTable,

		TendonCoordinate3DTable,
		
		TendonLinearElasticStressTable
	}
}
