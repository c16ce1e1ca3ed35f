namespace GALVENO.StructModel
{
	/// <summary>
	/// Kind of a combination by EN 1990 (EC0): ultimate, serviceability, accidental, seismic
	/// and fire situations.
	/// </summary>
	public enum TypeOfCombi_EC
	{
		Unknown,
		ULS,
		ULS_STR,
		ULS_Seismic,
		SLS_Characteristic,
		SLS_Frequent,
		SLS_QuasiPermanent,
		ACC_Seismic,
		ACC_Seismic_Lt,
		ACC_Seismic_Lb,
		EC0_STR_EQU,
		EC0_Accidental,
		EC0_Seismic,
		EC0_ULS_Transient,
		EC0_ULS_Permanent_Ch6_10a_10b,
		EC0_ULS_Transient_Ch6_10a_10b,
		EC0_SLS_Frequent,
		EC0_SLS_QuasiPermanent,
		EC0_Fire,
	}
}
