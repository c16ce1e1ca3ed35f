/*
 * Reads a load combination by id and wraps it as an IIdeaLoadCase. The type is always
 * ComboPermanent with an external permanent subtype in the permanent group, whatever the
 * combination holds.
 */
using Zennefen.WS.Rstab9.Model;
using SyneLin.OpenModel.Loading;
using PrideZa.BimApi;
using PrideZa.Plugin;
using PrideZa.ZennefenLink.Api;
using PrideZa.ZennefenLink.Identifiers;

namespace PrideZa.ZennefenLink.Importers
{
	/// <summary>
	/// Imports load combinations from Zennefen.
	/// </summary>
	internal class LoadCombinationImporter : BaseImporter<IIdeaLoadCase>
	{
		public LoadCombinationImporter(ApiConnector connector, IProgressMessaging messaging)
			: base(connector, messaging)
		{
		}

		public override IIdeaLoadCase Create(int id)
		{
			load_combination LoCo = Model.get_load_combination( id );

			// The identifier is marked as not a case; id 7 gives the name "CO7", with the
			// combination's own name as its description.
			var loadCaseIdea =
				new PrideZa.BimApiLink.BimApi.IdeaLoadCase(new LoadIdentifier(id, isCase: false))
				{
					Name = $"CO{id}",
					Description = LoCo.name,
					LoadType = LoadCaseType.ComboPermanent,
					Type = LoadCaseSubType.ExternalPermanent,
					LoadGroup = BimApi.LoadGroup.Permanent,
				};

			return loadCaseIdea;
		}
	}
}
