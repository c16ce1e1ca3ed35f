namespace PrideZa.SharedSettings.Models
{
	/// <summary>
	/// Design codes the settings are kept for (steel and concrete separately where a region has
	/// both).
	/// </summary>
	public enum Codes
	{
		EuConcrete,
		EuSteel,
		UsConcrete,
		UsSteel,
		Canada,
		Australia,
		Russia,
		China,
		India,
		HongKong,
		Sia,
		Gfrp,

		// other names of the codes, as the project settings menus (142, 113) name them
		EN1993 = EuSteel,
		AISC = UsSteel,
		CAN = Canada,
		AS = Australia,
		SNIP = Russia,
		GB = China,
		IS = India,
		HKG = HongKong,
		DetailEN = EuConcrete,
		DetailACI = UsConcrete
	}
}
