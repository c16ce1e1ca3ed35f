using Results64Enums;

namespace TORTETRA.OpenAPI.Results
{
	/// <summary>Which results to compute: for which case (load case, combination or class), on which entity, of which kind.</summary>
	public class ResultKey
	{
		/// <summary>eDsElementType_LoadCase, _Combination, _NonlinearCombination or _Class.</summary>
		public eDsElementType CaseType { get; set; } = eDsElementType.eDsElementType_LoadCase;
		public ApiGuid CaseId { get; set; }
		public eDsElementType EntityType { get; set; } = eDsElementType.eDsElementType_Beam;
		public string EntityName { get; set; }
		public eDimension Dimension { get; set; } = eDimension.eDim_1D;
		public eResultType ResultType { get; set; } = eResultType.eFemBeamInnerForce;
		public eCoordSystem CoordSystem { get; set; } = eCoordSystem.eCoordSys_Global;
		public eResLocation Location { get; set; } = eResLocation.eCentres;
	}
}
