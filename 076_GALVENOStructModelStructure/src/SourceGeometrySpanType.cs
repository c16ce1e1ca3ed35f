namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Shape of a tendon span (TendonSourceGeometrySpanType1 ... 7). The files of different
	/// versions name the same shapes Type1 ... Type7, T1 ... T7 and type0 ... type6; each name
	/// stands for the same value.
	/// </summary>
	public enum SourceGeometrySpanType
	{
		Type1,
		Type2,
		Type3,
		Type4,
		Type5,
		Type6,
		Type7,
		T1 = Type1,
		T2 = Type2,
		T3 = Type3,
		T4 = Type4,
		T5 = Type5,
		T6 = Type6,
		T7 = Type7,
		type0 = Type1,
		type1 = Type2,
		type2 = Type3,
		type3 = Type4,
		type4 = Type5,
		type5 = Type6,
		type6 = Type7,
	}
}
