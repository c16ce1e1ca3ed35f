namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Kind of a load: a force or a moment.
	/// </summary>
	public enum LoadType
	{
		Force,
		Moment,
		Load,
		LoadMoment,
		MomentLoad,
		Uniform,
		LoadType_Force = Force,
		LoadType_Moment = Moment,
	}
}
