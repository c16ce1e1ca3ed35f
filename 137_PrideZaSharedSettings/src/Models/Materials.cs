namespace PrideZa.SharedSettings.Models
{
	/// <summary>
	/// The material a design code is for.
	/// </summary>
	public enum Materials
	{
		Steel,
		Concrete
	}
}
