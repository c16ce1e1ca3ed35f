using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace PrideZa.ZennefenLink.Identifiers
{
	/// <summary>
	/// A loading of the host: a load case or a load combination by its number (the two are
	/// numbered apart, so "LC1" and "CO1" are different items).
	/// </summary>
	public class LoadIdentifier : Identifier<IIdeaLoadCase>
	{
		public LoadIdentifier(int id, bool isCase)
		{
			Id = id;
			IsLoadCase = isCase;
		}

		public int Id { get; }

		public bool IsLoadCase { get; }

		public override object GetId() => GetStringId();

		public override string GetStringId() => (IsLoadCase ? "LC" : "CO") + Id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
