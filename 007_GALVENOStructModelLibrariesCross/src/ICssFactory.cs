namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// Creates the cross-sections of a structural model (StructModelFED.CssFactory). Its Create...
	/// members wait for the section shapes they make, which no part declares yet.
	/// </summary>
	public interface ICssFactory
	{
	}
}
