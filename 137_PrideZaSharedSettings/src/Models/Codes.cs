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
		Gfrp
	}
}
