namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Kind of a load case within its type: standard, self weight, prestress, variable ...
	/// </summary>
	public enum LoadCaseSubType
	{
		Standard,
		SelfWeight,
		Prestress,
		Variable,
		GeneratedWeight,
		Footfall,
		WindExposed,
		CaseStandard = Standard,
		LoadCaseSubType_G = SelfWeight,
		LoadCaseSubType_A,
		LoadCaseSubType_Rest,
		LoadCaseSubType_Eunknown,
	}
}
