namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// The age on the time axis at which long term losses are given; no file names its values,
	/// so none are declared.
	/// </summary>
	public enum TimeAxisAge
	{
	}
}
