using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace IdeaAxisVMx7Plugin.Identifiers
{
	/// <summary>What a load case of the link stands for in the host model.</summary>
	public enum LoadCaseIdentifierType
	{
		/// <summary>A load case, with its linear results.</summary>
		LinearLoadCase,
		/// <summary>A load case, with its nonlinear results.</summary>
		NonlinearLoadCase,
		/// <summary>A load combination calculated nonlinearly, whose results are read as a load case's.</summary>
		NonlinearLoadCombination,
	}

	/// <summary>
	/// A load case of the link: the unique id of the host's load case (or, for a nonlinear
	/// combination, of the combination) and what it stands for.
	/// </summary>
	public class LoadIdentifier : Identifier<IIdeaLoadCase>
	{
		public LoadIdentifier(int id, LoadCaseIdentifierType loadCaseType)
		{
			Id = id;
			LoadCaseType = loadCaseType;
		}

		public int Id { get; }

		public LoadCaseIdentifierType LoadCaseType { get; }

		public override object GetId() => (Id, LoadCaseType);

		public override string GetStringId() => $"{Id}-{LoadCaseType}";
	}
}
