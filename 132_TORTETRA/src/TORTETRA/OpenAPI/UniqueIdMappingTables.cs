using System;
using System.Collections.Generic;
using Results64Enums;

namespace TORTETRA.OpenAPI
{
	/// <summary>
	/// The analysis program's ids of the structure's objects, by kind, asked once and kept until
	/// the results are opened again.
	/// </summary>
	internal sealed class UniqueIdMappingTables
	{
		private readonly Dictionary<(eDsElementType, Guid), int> dsIds = new Dictionary<(eDsElementType, Guid), int>();
		private AdmToAdmServiceWrapper serviceWrapper;

		public void SetServiceWrapper(AdmToAdmServiceWrapper wrapper)
		{
			this.serviceWrapper = wrapper;
			this.ClearMapping();
		}

		public void ClearMapping() => this.dsIds.Clear();

		public int FindPointSupportPointDsId(ApiGuid id) => this.Find(eDsElementType.eDsElementType_PointSupportPoint, id);
		public int FindLineSupportLineDsId(ApiGuid id) => this.Find(eDsElementType.eDsElementType_LineSupportLine, id);
		public int FindLineSupportSurfaceDsId(ApiGuid id) => this.Find(eDsElementType.eDsElementType_LineSupportSurface, id);
		public int FindLoadCaseDsId(ApiGuid id) => this.Find(eDsElementType.eDsElementType_LoadCase, id);
		public int FindCombinationDsId(ApiGuid id) => this.Find(eDsElementType.eDsElementType_Combination, id);
		public int FindClassDsId(ApiGuid id) => this.Find(eDsElementType.eDsElementType_Class, id);
		public int FindNonlinearCombinationDsId(ApiGuid id) => this.Find(eDsElementType.eDsElementType_NonlinearCombination, id);

		private int Find(eDsElementType elementType, Guid id)
		{
			if (!this.dsIds.TryGetValue((elementType, id), out var dsId))
			{
				dsId = this.serviceWrapper?.FindDsId(elementType, id) ?? -1;
				if (dsId >= 0)
				{
					this.dsIds.Add((elementType, id), dsId);
				}
			}

			return dsId;
		}
	}
}
