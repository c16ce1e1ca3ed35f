using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.ZennefenLink.Identifiers;

namespace PrideZa.ZennefenLink.Importers
{
	/// <summary>
	/// The importer of the link's loadings: a load identifier of a load case goes to the load case
	/// importer, one of a combination to the combination importer (both are IIdeaLoadCase items).
	/// </summary>
	internal class LoadsImporter : AbstractImporter<IIdeaLoadCase>
	{
		private readonly LoadCaseImporter loadCases;
		private readonly LoadCombinationImporter loadCombinations;

		public LoadsImporter(LoadCaseImporter loadCases, LoadCombinationImporter loadCombinations)
		{
			this.loadCases = loadCases;
			this.loadCombinations = loadCombinations;
		}

		public override IIdeaLoadCase Create(Identifier<IIdeaLoadCase> identifier)
		{
			if (identifier is LoadIdentifier load && !load.IsLoadCase)
			{
				return loadCombinations.Create(load.Id);
			}

			return identifier is LoadIdentifier loadCase ? loadCases.Create(loadCase.Id) : loadCases.Create(identifier);
		}
	}
}
