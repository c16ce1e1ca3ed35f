namespace PrideZa.PluginsTools.CrossSectionConversions
{
	/// <summary>
	/// Turns the name a host program gives a cross-section of one family into the name of the same
	/// section in the library.
	/// </summary>
	public interface ICssConverter
	{
		/// <summary>Whether the name is one of this converter's family; then <paramref name="converted"/> is the library's name.</summary>
		bool TryConvert(string name, out string converted);
	}
}
