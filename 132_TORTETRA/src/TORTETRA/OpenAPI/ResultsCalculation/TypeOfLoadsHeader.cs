using Results64Enums;
using TORTETRA.OpenAPI.Results;

namespace TORTETRA.OpenAPI.ResultsCalculation
{
	/// <summary>
	/// The case part of a result request: whether results are asked for a load case, a combination
	/// or a class, and which one (its id in the analysis program, found through the structure).
	/// </summary>
	internal sealed class TypeOfLoadsHeader
	{
		private TypeOfLoadsHeader(string propertyName, string propertyGuid, string resource, string valueName, string value, int dsId)
		{
			this.PropertyName = propertyName;
			this.PropertyGuid = propertyGuid;
			this.Resource = resource;
			this.ValueName = valueName;
			this.Value = value;
			this.DsId = dsId;
		}

		public string PropertyName { get; }
		public string PropertyGuid { get; }
		public string Resource { get; }

		/// <summary>The option of the "Type of load" property: name and value.</summary>
		public string ValueName { get; }
		public string Value { get; }

		/// <summary>Id of the case in the analysis program; 0 when no structure was given.</summary>
		public int DsId { get; }

		/// <summary>The header for the key's case; null when the key asks for no kind of case this request knows.</summary>
		public static TypeOfLoadsHeader CreateCalculationRequest(ResultKey key, Structure model)
		{
			if (key == null)
			{
				return null;
			}

			switch (key.CaseType)
			{
				case eDsElementType.eDsElementType_LoadCase:
					return new TypeOfLoadsHeader("Load_case", "{0908D21D-D5C1-4C10-8AF6-A2C2B8F9A2E1}", "Load.20case", "Load.20cases", "0",
						model?.FindLoadCaseDsId(key.CaseId) ?? 0);
				case eDsElementType.eDsElementType_Combination:
					return new TypeOfLoadsHeader("Combination", "{0F29A2A8-6A3B-4B57-9C8E-3C1E0D2B7F41}", "Combination", "Combinations", "1",
						model?.FindCombinationDsId(key.CaseId) ?? 0);
				case eDsElementType.eDsElementType_NonlinearCombination:
					return new TypeOfLoadsHeader("Combination", "{0F29A2A8-6A3B-4B57-9C8E-3C1E0D2B7F41}", "Combination", "Combinations", "1",
						model?.FindNonlinearCombinationDsId(key.CaseId) ?? 0);
				case eDsElementType.eDsElementType_Class:
					return new TypeOfLoadsHeader("Class", "{5C0E6B1F-8E0A-4C3B-B1C5-2F5A8E9D4C70}", "Class", "Classes", "2",
						model?.FindClassDsId(key.CaseId) ?? 0);
				default:
					return null;
			}
		}
	}
}
