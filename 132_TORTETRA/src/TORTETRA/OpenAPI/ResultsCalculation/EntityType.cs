using Results64Enums;

namespace TORTETRA.OpenAPI.ResultsCalculation
{
	internal static class EntityType
	{
		/// <summary>True for entities that are points (nodes, point supports).</summary>
		public static bool Is0DEntity(eDsElementType entityType) =>
			entityType == eDsElementType.eDsElementType_Node || entityType == eDsElementType.eDsElementType_PointSupportPoint;
	}
}
