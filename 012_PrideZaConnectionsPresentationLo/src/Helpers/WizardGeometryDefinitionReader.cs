/*
 * Loads wizard geometry definitions from every JSON file in the wizard data directory. Each file
 * is read as text, deserialized, then normalized in order: a null typology list becomes empty,
 * each member's CSS metadata is replaced by a default, and the name is set from the file name.
 * Files that fail JSON deserialization are logged at debug level and skipped, so the result holds
 * only the readable definitions.
 */
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Diagnostics;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
	public class WizardGeometryDefinitionReader : IWizardGeometryDefinitionReader
	{
		private readonly IFileSystem fileSystem;
		private readonly IWizardPathManager pathManager;

		public WizardGeometryDefinitionReader(IFileSystem fileSystem, IWizardPathManager pathManager)
		{
			this.fileSystem = fileSystem;
			this.pathManager = pathManager;
		}

		public async Task<IEnumerable<WizardGeometryDefinition>> ReadAsync()
		{
			// Only the top directory is searched, not its subfolders.
			var paths = fileSystem.Directory.GetFiles(pathManager.NewWizardDataDirectory, "*.json");
			List<WizardGeometryDefinition> result = new List<WizardGeometryDefinition>();

			foreach (var filepath in paths)
			{
				try
				{
					result.Add(await ReadAsync(filepath));
				}
				catch (JsonException)
				{
					ideaLogger.LogDebug($"Deserialization of type {nameof(WizardGeometryDefinition)} error. Path {filepath}.");
				}
			}

			return result;
		}

		private async Task<WizardGeometryDefinition> ReadAsync(string filepath)
		{
			WizardGeometryDefinition definition = null;

			var jsonServerAnwser = await fileSystem.File.ReadAllTextAsync(filepath);
			definition = JsonConvert.DeserializeObject<WizardGeometryDefinition>(jsonServerAnwser);
			// This must run before ResetCssData, which iterates FilterTypologies and would throw
			// on a null list.
			EnsureEmptyCollections(definition);
			ResetCssData(definition);
			AssignComputedFields(definition, filepath);

			return definition;
		}

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("presentationlogic.helpers.wizardgeometrydefinitionreader");

		private static void EnsureEmptyCollections(WizardGeometryDefinition definition)
		{
			if (definition.FilterTypologies is null)
				definition.FilterTypologies = new List<ConDesignProposer.Common.ConTypology>();
		}

		private void AssignComputedFields(WizardGeometryDefinition definition, string filepath)
		{
			var definitionName = fileSystem.Path.GetFileNameWithoutExtension(filepath);
			// Any Name given in the JSON is overwritten, so Library\Beam.json is always named
			// Beam.
			definition.Name = definitionName;
		}

		private void ResetCssData(WizardGeometryDefinition definition)
		{
			foreach (var typology in definition.FilterTypologies)
			{
				ResetCssData(typology);
			}
		}

		private void ResetCssData(ConDesignProposer.Common.ConTypology typology)
		{
			// Whatever CSS metadata the file held is discarded for the bearing member and for each
			// connected member.
			typology.BearingMember.CssMetaData = CreateDefaultCssData();
			foreach (var connectedMember in typology.ConnectedMembers)
				connectedMember.CssMetaData = CreateDefaultCssData();
		}

		private ConDesignProposer.Common.CssData CreateDefaultCssData()
		{
			return new ConDesignProposer.Common.CssData()
			{
				FormCode = ConDesignProposer.Common.FormCode.FlangesResistanceBracedMember
			};
		}
	}
}
