namespace GALVENO.ServiceTypes.Concrete.PointCalculations
{
	/// <summary>
	/// Which parts of a polygon the point calculation takes (PolygonSettings.Filter).
	/// </summary>
	public enum PolygonFilter
	{
		All
	}

	/// <summary>
	/// Kind of the stirrup the point calculation is made for (StirrupSettings.Type).
	/// </summary>
	public enum StirrupType
	{
		NotSpecified,
		CircularOrRectangular,
		Transverse,
		OneLeg,
		V,
		T,
		Right
	}

	/// <summary>
	/// Which transverse bars the point calculation takes (TransBarSettings.Type).
	/// </summary>
	public enum TransBarFilter
	{
		All
	}
}
