namespace PrideZa.SharedSettings.Models
{
	/// <summary>
	/// Editions and national annexes of the design codes.
	/// </summary>
	public enum Subcodes
	{
		None,
		Aisc36010Asd,
		Aisc36010Lrfd,
		Aisc36016Asd,
		Aisc36016Lrfd,
		Aisc36022Asd,
		Aisc36022Lrfd,
		CsaS1614,
		CsaS1619,
		EuConcrete,
		Austria,
		Czechia,
		Slovak,
		German,
		Dutch,
		Belgium,
		UnitedKingdom,
		Singapore,
		Poland
	}
}
