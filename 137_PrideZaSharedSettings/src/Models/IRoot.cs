namespace PrideZa.SharedSettings.Models
{
	/// <summary>
	/// Marks the root class of a settings tree.
	/// </summary>
	public interface IRoot
	{
	}
}
