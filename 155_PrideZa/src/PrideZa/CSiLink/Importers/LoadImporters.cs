using System;
using System.Collections.Generic;
using System.Linq;
using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using SyneLin.OpenModel.Loading;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>
	/// A load case of the program by its name, in the load group of its design type.
	/// </summary>
	internal class LoadCaseImporter : BaseImporter<IIdeaLoadCase>
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.importers.loadcaseimporter");

		public LoadCaseImporter(cSapModel model, UnitConverter unitConverter) : base(model, unitConverter)
		{
		}

		/// <summary>
		/// Only linear static load cases are imported (their results add up in combinations).
		/// </summary>
		public static bool CanImportType(eLoadCaseType loadCaseType) => loadCaseType == eLoadCaseType.LinearStatic;

		/// <summary>
		/// The case's analysis type and design type (dead, live, wind ...).
		/// </summary>
		public static (eLoadCaseType, eLoadPatternType) GetCsiLoadCaseType(cSapModel model, string name)
		{
			eLoadCaseType caseType = default;
			eLoadPatternType designType = default;
			int subType = 0, designTypeOption = 0, auto = 0;
			model.LoadCases.GetTypeOAPI_1(name, ref caseType, ref subType, ref designType, ref designTypeOption, ref auto);
			return (caseType, designType);
		}

		public override IIdeaLoadCase Create(string id)
		{
			var (caseType, designType) = GetCsiLoadCaseType(Model, id);
			if (!CanImportType(caseType))
			{
				ideaLogger.LogInformation($"Load case '{id}' of type {caseType} is not imported.");
				return null;
			}
			bool permanent = LoadGroupImporter.IsPermanent(designType);
			ideaLogger.LogDebug($"Creating load case '{id}' ({designType})");
			return new IdeaLoadCase(id)
			{
				Name = id,
				LoadType = permanent ? LoadCaseType.Permanent : LoadCaseType.Variable,
				Type = GetSubType(designType),
				Variable = VariableType.VARIABLE,
				LoadGroup = Get<IIdeaLoadGroup>(designType.ToString()),
			};
		}

		private static LoadCaseSubType GetSubType(eLoadPatternType designType)
		{
			switch (designType)
			{
				case eLoadPatternType.Dead:
				case eLoadPatternType.SuperDead:
					return LoadCaseSubType.PERMANENT;
				case eLoadPatternType.Wind:
					return LoadCaseSubType.WIND;
				case eLoadPatternType.Snow:
					return LoadCaseSubType.SNOW;
				default:
					return LoadCaseSubType.OTHER;
			}
		}
	}

	/// <summary>
	/// The program has no load groups: a load group for each design type of the load cases
	/// (keyed by its name), with the fixed partial factors the other links give groups they make.
	/// </summary>
	internal class LoadGroupImporter : BaseImporter<IIdeaLoadGroup>
	{
		public LoadGroupImporter(cSapModel model, UnitConverter unitConverter) : base(model, unitConverter)
		{
		}

		public static bool IsPermanent(eLoadPatternType designType) => designType == eLoadPatternType.Dead || designType == eLoadPatternType.SuperDead;

		public override IIdeaLoadGroup Create(string id)
		{
			var designType = (eLoadPatternType)Enum.Parse(typeof(eLoadPatternType), id);
			return new IdeaLoadGroup(id)
			{
				Name = id,
				GroupType = IsPermanent(designType) ? LoadGroupType.PERMANENT : designType == eLoadPatternType.Quake ? LoadGroupType.SEISMICFIRE : LoadGroupType.VARIABLE,
				Relation = IsPermanent(designType) ? Relation.Standard : Relation.EXCLUSIVE,
				GammaQ = 1.5,
				GammaGInf = 1,
				GammaGSup = 1.35,
			};
		}
	}

	/// <summary>
	/// A linear combination of the program by its name: its load cases with their factors,
	/// combinations in it taken apart into their load cases (factors multiplied).
	/// </summary>
	internal class LoadCombinationImporter : BaseImporter<IIdeaCombiInput>
	{
		public LoadCombinationImporter(cSapModel model, UnitConverter unitConverter) : base(model, unitConverter)
		{
		}

		public override IIdeaCombiInput Create(string id)
		{
			var factors = new Dictionary<string, double>();
			AddItems(id, 1.0, factors);
			return new IdeaCombiInput(id)
			{
				Name = id,
				TypeCombiEC = TypeOfCombiEC.NoEC,
				TypeCalculationCombi = TypeCalculationCombiEC.LinearCombination,
				CombiItems = factors.Select(f => (IIdeaCombiItem)new IdeaCombiItem(id + ":" + f.Key)
				{
					Name = f.Key,
					Coeff = f.Value,
					LoadCase = Get<IIdeaLoadCase>(f.Key),
				}).ToList(),
			};
		}

		private void AddItems(string combo, double factor, Dictionary<string, double> factors)
		{
			int count = 0;
			eCNameType[] types = Array.Empty<eCNameType>();
			string[] names = Array.Empty<string>();
			double[] sf = Array.Empty<double>();
			Model.RespCombo.GetCaseList(combo, ref count, ref types, ref names, ref sf);
			for (int i = 0; i < count; i++)
			{
				if (types[i] == eCNameType.LoadCombo)
				{
					AddItems(names[i], factor * sf[i], factors);
				}
				else
				{
					factors[names[i]] = (factors.TryGetValue(names[i], out double f) ? f : 0) + factor * sf[i];
				}
			}
		}
	}
}
