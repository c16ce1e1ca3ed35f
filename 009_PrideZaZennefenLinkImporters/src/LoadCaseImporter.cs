/*
 * Reads a load case by id from the connected model and turns it into an IIdeaLoadCase. Its load
 * type, subtype, variable type and load group all come from the case's action category string.
 * Create fetches the case and passes it to GetLoadCaseType, which maps the category through an
 * ordered chain of prefix tests into an LCType record. GetLoadGroup then turns that record's type
 * and cyclic flag into a permanent, variable or cyclic variable group.
 */
using System;
using Zennefen.WS.Rstab9.Model;
using SyneLin.OpenModel.Loading;
using PrideZa.BimApi;
using PrideZa.Plugin;
using PrideZa.ZennefenLink.Api;
using PrideZa.ZennefenLink.Identifiers;

namespace PrideZa.ZennefenLink.Importers
{
	/// <summary>
	/// Imports load cases from Zennefen.
	/// </summary>
	internal class LoadCaseImporter : BaseImporter<IIdeaLoadCase>
	{
		public LoadCaseImporter(ApiConnector connector, IProgressMessaging messaging)
			: base(connector, messaging)
		{
		}

		public override IIdeaLoadCase Create(int id)
		{
			load_case loadCase = Model.get_load_case(id);
			LCType lcType = GetLoadCaseType(loadCase);

			// The identifier is marked as a case so it stays apart from combinations with the same
			// id; id 3 named "Snow" gives the name "LC3 Snow".
			PrideZa.BimApiLink.BimApi.IdeaLoadCase loadCaseIdea =
				new(new LoadIdentifier(id, isCase: true))
				{
					Name = $"LC{id} {loadCase.name}",
					Description = loadCase.name,
					LoadType = lcType.Type,
					Type = lcType.SubType,
					Variable = lcType.VariableType,
					LoadGroup = GetLoadGroup(lcType.Type, lcType.IsCyclic),
				};

			return loadCaseIdea;
		}

		private static LCType GetLoadCaseType(load_case loadCase)
		{
			LoadCaseType type;
			LoadCaseSubType subType;
			// Only the seismic branch changes varType and only the GR branch sets isCyclic, so
			// every other branch returns the default variable type and false.
			VariableType varType = default;
			bool isCyclic = false;

			string actionCategory = loadCase.action_category;
			// A null or empty category gives Variable and Imposed, which GetLoadGroup places in
			// the plain Variable group.
			if (string.IsNullOrEmpty(actionCategory))
			{
				return new LCType(LoadCaseType.Variable, LoadCaseSubType.Imposed, default, false);
			}
			else if (actionCategory.StartsWith( "ACTION_CATEGORY_PERMANENT"))
			{
				type = LoadCaseType.Permanent;
				// Within the permanent category, the self-weight flag picks the subtype.
				if(loadCase.self_weight_active)
				{
					subType = LoadCaseSubType.SelfWeight;
				}
				else
				{
					subType = LoadCaseSubType.ExternalPermanent;
				}
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_SELF_WEIGHT"))
			{
				type = LoadCaseType.Permanent;
				subType = LoadCaseSubType.SelfWeight;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_PRESTRESS"))
			{
				type = LoadCaseType.Permanent;
				subType = LoadCaseSubType.PrestressingTendon;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_SNOW"))
			{
				type = LoadCaseType.Variable;
				subType = LoadCaseSubType.Imposed;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_WIND"))
			{
				type = LoadCaseType.Variable;
				subType = LoadCaseSubType.Wind;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_DEAD_LOAD"))
			{
				type = LoadCaseType.Permanent;
				subType = LoadCaseSubType.ExternalPermanent;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_IMPOSED"))
			{
				type = LoadCaseType.Variable;
				subType = LoadCaseSubType.Imposed;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_ACCIDENTAL"))
			{
				type = LoadCaseType.Accidental;
				subType = LoadCaseSubType.SelfWeight;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_GR") && !actionCategory.StartsWith("ACTION_CATEGORY_GROUND"))
			{
				// The GR prefix would also match GROUND, so the second test excludes it. GROUND
				// categories fall through to the EARTHQUAKE, SEISMIC_AE or final tests. The cyclic
				// flag later selects the VariableCyclic group.
				type = LoadCaseType.Variable;
				subType = LoadCaseSubType.Wind;
				isCyclic = true;
			}
			else if (actionCategory.Contains("EARTHQUAKE"))
			{
				type = LoadCaseType.Variable; // earthquakes are mostly Spectrum load cases that are imported as Variable load cases 
				subType = LoadCaseSubType.Wind;
			}
			else if (actionCategory.StartsWith("ACTION_CATEGORY_SEISMIC_AE"))
			{
				// Reached only when the category does not contain EARTHQUAKE anywhere, because
				// that substring test runs first.
				type = LoadCaseType.Variable;
				subType = LoadCaseSubType.Imposed;
				varType = VariableType.Climate;
			}
			else
			{
				// Any category that matches no earlier test is treated as variable imposed.
				type = LoadCaseType.Variable;
				subType = LoadCaseSubType.Imposed;
			}

			return new LCType(type, subType, varType, isCyclic);
		}

		private static IIdeaLoadGroup GetLoadGroup(LoadCaseType type, bool isCyclic)
		{
			// Combination permanents also go to the permanent group, and every other type,
			// Accidental included, goes to a variable group chosen by the cyclic flag.
			if (type is LoadCaseType.Permanent or LoadCaseType.ComboPermanent)
			{
				return BimApi.LoadGroup.Permanent;
			}
			else
			{
				return isCyclic ? BimApi.LoadGroup.VariableCyclic : BimApi.LoadGroup.Variable;
			}
		}

		/// <summary>
		/// Carries the four values derived from the category from GetLoadCaseType to Create.
		/// </summary>
		private sealed record LCType(LoadCaseType Type, LoadCaseSubType SubType, VariableType VariableType, bool IsCyclic);
	}
}
