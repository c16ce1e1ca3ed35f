namespace GALVENO.Results
{
	/// <summary>
	/// Results the steel report shows for design members and design groups: those of the
	/// fundamental ULS combinations.
	/// </summary>
	public enum TypeResultsDMDG
	{
		ULS_Fund,
	}
}
