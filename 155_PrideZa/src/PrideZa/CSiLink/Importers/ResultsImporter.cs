using System;
using System.Collections.Generic;
using System.Linq;
using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Results;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>
	/// The frames' internal forces for the importable load cases and the linear combinations, in
	/// N and m, at the program's output stations (relative to the frame's length). The program's
	/// local axes 2 and 3 are the member's z and -y (see MemberImporter.GetLCSAndRotation): Vy =
	/// -V3, Vz = V2, My = -M3, Mz = M2.
	/// </summary>
	internal class ResultsImporter : IInternalForcesImporter<IIdeaMember1D>
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.importers.resultsimporter");

		private readonly cSapModel model;
		private readonly UnitConverter converter;

		public ResultsImporter(cSapModel model, UnitConverter unitConverter)
		{
			this.model = model;
			converter = unitConverter;
		}

		public IEnumerable<ResultsData<IIdeaMember1D>> GetResults(IReadOnlyList<IIdeaMember1D> objects)
		{
			var loadings = new Dictionary<string, IIdentifier>();
			int count = 0;
			string[] names = Array.Empty<string>();
			model.LoadCases.GetNameList(ref count, ref names);
			foreach (string name in names ?? Array.Empty<string>())
			{
				if (LoadCaseImporter.CanImportType(LoadCaseImporter.GetCsiLoadCaseType(model, name).Item1))
				{
					loadings[name] = new StringIdentifier<IIdeaLoadCase>(name);
				}
			}
			names = Array.Empty<string>();
			model.RespCombo.GetNameList(ref count, ref names);
			foreach (string name in names ?? Array.Empty<string>())
			{
				int type = 0;
				model.RespCombo.GetTypeOAPI(name, ref type);
				if (type == 0)
				{
					loadings[name] = new StringIdentifier<IIdeaCombiInput>(name);
				}
			}

			model.Results.Setup.DeselectAllCasesAndCombosForOutput();
			foreach (var loading in loadings)
			{
				if (loading.Value is StringIdentifier<IIdeaLoadCase>)
				{
					model.Results.Setup.SetCaseSelectedForOutput(loading.Key, true);
				}
				else
				{
					model.Results.Setup.SetComboSelectedForOutput(loading.Key, true);
				}
			}

			double length = converter.UC(UnitConverter.eUC.length);
			double force = converter.UC(UnitConverter.eUC.force);
			var builder = new InternalForcesBuilder<IIdeaMember1D>(ResultLocalSystemType.Local);
			foreach (IIdeaMember1D member in objects)
			{
				double memberLength = (member as BimApi.Member1D)?.Length ?? 0;
				int rows = 0;
				string[] obj = null, elm = null, cases = null, stepType = null;
				double[] objSta = null, elmSta = null, stepNum = null, p = null, v2 = null, v3 = null, t = null, m2 = null, m3 = null;
				model.Results.FrameForce(member.Id, eItemTypeElm.ObjectElm, ref rows, ref obj, ref objSta, ref elm, ref elmSta, ref cases, ref stepType, ref stepNum, ref p, ref v2, ref v3, ref t, ref m2, ref m3);
				for (int i = 0; i < rows; i++)
				{
					if (!loadings.TryGetValue(cases[i], out IIdentifier loading))
					{
						continue;
					}
					double position = memberLength > 0 ? Math.Min(1, objSta[i] * length / memberLength) : 0;
					builder.For(member, loading).Add(position, p[i] * force, -v3[i] * force, v2[i] * force, t[i] * force * length, -m3[i] * force * length, m2[i] * force * length);
				}
				ideaLogger.LogDebug($"Read {rows} result rows of frame '{member.Id}'");
			}
			return builder;
		}
	}
}
