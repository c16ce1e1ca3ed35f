namespace GALVENO.StructModel.Loading.DangerousCombinations
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GALVENO.DataModel;
	using GALVENO.Results;

	/// <summary>
	/// Searches the dangerous combinations of the model's load cases: for each item asked (member
	/// or element), each of its result sections and each force component of the setup, the
	/// combination of the combination input that gives the largest and the smallest value. The load
	/// cases act by their load groups (Combinator_LoadGroup, the cases of an exclusive group one at
	/// a time) with the factors of EN 1990 for the input's kind of combination; each extreme is
	/// collected as a Combinator_Final and kept once as a CombiDescription in the code storage.
	/// </summary>
	public class DangerousCombiProvider : IDangerousCombiProvider
	{
		private readonly DangerousCombiCodeStorage codeStorage = new DangerousCombiCodeStorage(new DangerousCombiCodeStorageSharedData(0));

		public IDangerousCombiSetup CreateDangerousCombiSetup()
		{
			return new DangerousCombiSetup();
		}

		public void Clear()
		{
			codeStorage.Clear();
		}

		public void Dispose()
		{
			codeStorage.Clear();
		}

		public IList<CombiDescription> GetDangerousCombinations(IStructuralModel structuralModel, IResultsStorage resultsStorage, IResultsSettings resultsSettings, IList<IModelItem> items, IModelItem combinationInput, IDangerousCombiSetup setup)
		{
			var found = new List<CombiDescription>();
			if (combinationInput == null)
			{
				return found;
			}

			// The load cases in the model's order: a combination's coefficients are indexed by it.
			IList<ILoadCase> lcList = structuralModel.ContainerStorage.GetContainer<ILoadCase>().GetElements().Values.ToList();
			var loadCaseMap = new Dictionary<int, int>();
			for (int i = 0; i < lcList.Count; i++)
			{
				loadCaseMap[lcList[i].Id] = i;
			}

			IEnumerable<IModelItem> inputs = combinationInput is IResultClass resultClass ? resultClass.Items.Select(i => i.LoadItem) : new[] { combinationInput };
			foreach (IModelItem input in inputs)
			{
				if (input is ILoadCase loadCase)
				{
					if (!loadCaseMap.TryGetValue(loadCase.Id, out int inx))
					{
						continue;
					}

					var cc = new float[lcList.Count];
					cc[inx] = 1;
					AddFound(found, codeStorage.AddCombi(loadCase.Name, null, null, 0, cc, loadCaseMap, lcList, TypeOfCombi_EC.Unknown, CombiDescriptionType.BasicLC, loadCase));
				}
				else if (input is ICombiInput combiInput)
				{
					var coefficients = new float[lcList.Count];
					Flatten(combiInput, 1, loadCaseMap, coefficients);
					TypeOfCombi_EC combiType = (combiInput as ICombiInputEC)?.TypeCombiEC ?? TypeOfCombi_EC.Unknown;
					if (combiInput.TypeLinear_Envelope == TypeLinEnv.Linear)
					{
						AddFound(found, codeStorage.AddCombi(combiInput.Name, null, null, 0, coefficients, loadCaseMap, lcList, combiType, CombiDescriptionType.BasicLC, combiInput));
					}
					else if (resultsStorage != null && items != null && setup != null)
					{
						SearchEnvelope(found, combiInput, combiType, coefficients, lcList, loadCaseMap, resultsStorage, items, setup);
					}
				}
			}

			return found;
		}

		private static void AddFound(List<CombiDescription> found, CombiDescription description)
		{
			if (description != null && !found.Contains(description))
			{
				found.Add(description);
			}
		}

		/// <summary>
		/// The coefficient of each load case in the combination; nested combinations multiply their
		/// cases by their own coefficient.
		/// </summary>
		private static void Flatten(ICombiInput combiInput, double factor, IDictionary<int, int> loadCaseMap, float[] coefficients)
		{
			foreach (ICombiItem item in combiInput.Items)
			{
				if (item.CombiItemTypeData == CombiItemType.Combination && item.Combination != null)
				{
					Flatten(item.Combination, factor * item.Coeff, loadCaseMap, coefficients);
				}
				else if (item.LoadCase != null && loadCaseMap.TryGetValue(item.LoadCase.Id, out int inx))
				{
					coefficients[inx] += (float)(factor * item.Coeff);
				}
			}
		}

		private void SearchEnvelope(List<CombiDescription> found, ICombiInput combiInput, TypeOfCombi_EC combiType, float[] coefficients, IList<ILoadCase> lcList, IDictionary<int, int> loadCaseMap, IResultsStorage resultsStorage, IList<IModelItem> items, IDangerousCombiSetup setup)
		{
			int nLC = lcList.Count;
			var actions = new EnvelopeActions(lcList, coefficients);
			int[] resultIndex = lcList.Select(lc => resultsStorage.LoadCaseIds.IndexOf(lc.Id)).ToArray();
			int perCase = resultsStorage.ValuesPerLoadCase;
			var x = new float[nLC];
			var work = new Combinator_Final(nLC);
			var best = new Combinator_Final(nLC);

			foreach (IModelItem item in items)
			{
				int sections = resultsStorage.GetNumSection(item);
				for (int s = 0; s < sections; s++)
				{
					float[] values = resultsStorage.GetSectionValues(item, s);
					foreach (DangerousItem dangerousItem in setup.Items)
					{
						foreach (var extreme in Extremes(dangerousItem))
						{
							for (int i = 0; i < nLC; i++)
							{
								x[i] = resultIndex[i] < 0 ? 0 : values[resultIndex[i] * perCase + extreme.Component];
							}

							best.Reset();
							foreach (Variant variant in Variant.For(combiType))
							{
								actions.Evaluate(variant, x, extreme.Max, work);
								if (!best.IsInit || (extreme.Max ? work.Val > best.Val : work.Val < best.Val))
								{
									best.Reset();
									best.Add(work);
								}
							}

							if (best.list_coeff.Any(c => Math.Abs(c) > 0.00001))
							{
								AddFound(found, codeStorage.AddCombi(combiInput.Name, new DangerousItemClass(dangerousItem), item, 0, best.list_coeff, loadCaseMap, lcList, combiType, CombiDescriptionType.MaxMin, combiInput));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The force component (N, Vy, Vz, Mx, My, Mz: 0 to 5 of the results) and the extremes an item
		/// asks for. Displacement items have no values among the internal forces and give none.
		/// </summary>
		private static IEnumerable<(int Component, bool Max)> Extremes(DangerousItem item)
		{
			switch (item)
			{
				case DangerousItem.TENSION:
					return new[] { (0, true) };
				case DangerousItem.COMPRESSION:
				case DangerousItem.CompressionPower:
					return new[] { (0, false) };
				case DangerousItem.N:
					return Both(0);
				case DangerousItem.Vy:
				case DangerousItem.SHEAR_Y:
					return Both(1);
				case DangerousItem.Vz:
				case DangerousItem.SHEAR_Z:
					return Both(2);
				case DangerousItem.Shear:
					return Both(1).Concat(Both(2));
				case DangerousItem.Mx:
				case DangerousItem.BENDING_T:
					return Both(3);
				case DangerousItem.My:
				case DangerousItem.BENDING_Y:
				case DangerousItem.CompressionPowerY:
					return Both(4);
				case DangerousItem.Mz:
				case DangerousItem.CompressionPowerZ:
					return Both(5);
				default:
					return Enumerable.Empty<(int, bool)>();
			}
		}

		private static IEnumerable<(int Component, bool Max)> Both(int component)
		{
			return new[] { (component, true), (component, false) };
		}

		/// <summary>
		/// Factors of one expression of EN 1990 for a kind of combination: the permanent actions
		/// (unfavourable, favourable), the leading variable action (none when every variable action
		/// takes the accompanying factor), the accompanying ones, and whether the accidental or
		/// seismic action acts.
		/// </summary>
		private class Variant
		{
			internal Func<ILoadGroup, double> PermanentUnfavourable;
			internal Func<ILoadGroup, double> PermanentFavourable;
			internal Func<ILoadGroup, double> Leading;
			internal Func<ILoadGroup, double> Accompanying;
			internal bool AccidentalActs;

			private static double Psi(ILoadGroup lg, int i)
			{
				if (lg is ILoadGroupEC ec)
				{
					return i == 0 ? ec.Psi0 : i == 1 ? ec.Psi1 : ec.Psi2;
				}

				if (lg is ILoadGroupSIA sia)
				{
					return i == 0 ? sia.Psi0 : i == 1 ? sia.Psi1 : sia.Psi2;
				}

				// A group without combination factors acts with its full value.
				return 1;
			}

			private static double One(ILoadGroup lg) => 1;

			internal static IEnumerable<Variant> For(TypeOfCombi_EC type)
			{
				switch (type)
				{
					case TypeOfCombi_EC.ULS:
					case TypeOfCombi_EC.ULS_STR:
					case TypeOfCombi_EC.EC0_STR_EQU:
					case TypeOfCombi_EC.EC0_ULS_Transient:
						// EN 1990 (6.10)
						return new[] { new Variant { PermanentUnfavourable = g => g.GammaGSup, PermanentFavourable = g => g.GammaGInf, Leading = g => g.GammaQ, Accompanying = g => g.GammaQ * Psi(g, 0) } };
					case TypeOfCombi_EC.EC0_ULS_Permanent_Ch6_10a_10b:
					case TypeOfCombi_EC.EC0_ULS_Transient_Ch6_10a_10b:
						// EN 1990 (6.10a) and (6.10b): the less favourable of the two
						return new[]
						{
							new Variant { PermanentUnfavourable = g => g.GammaGSup, PermanentFavourable = g => g.GammaGInf, Leading = null, Accompanying = g => g.GammaQ * Psi(g, 0) },
							new Variant { PermanentUnfavourable = g => (g.Dzeta > 0 ? g.Dzeta : 1) * g.GammaGSup, PermanentFavourable = g => g.GammaGInf, Leading = g => g.GammaQ, Accompanying = g => g.GammaQ * Psi(g, 0) },
						};
					case TypeOfCombi_EC.SLS_Characteristic:
						// EN 1990 (6.14b)
						return new[] { new Variant { PermanentUnfavourable = One, PermanentFavourable = One, Leading = One, Accompanying = g => Psi(g, 0) } };
					case TypeOfCombi_EC.SLS_Frequent:
					case TypeOfCombi_EC.EC0_SLS_Frequent:
						// EN 1990 (6.15b)
						return new[] { new Variant { PermanentUnfavourable = One, PermanentFavourable = One, Leading = g => Psi(g, 1), Accompanying = g => Psi(g, 2) } };
					case TypeOfCombi_EC.SLS_QuasiPermanent:
					case TypeOfCombi_EC.EC0_SLS_QuasiPermanent:
						// EN 1990 (6.16b)
						return new[] { new Variant { PermanentUnfavourable = One, PermanentFavourable = One, Leading = null, Accompanying = g => Psi(g, 2) } };
					case TypeOfCombi_EC.EC0_Accidental:
					case TypeOfCombi_EC.EC0_Fire:
						// EN 1990 (6.11b), the leading variable action with psi1
						return new[] { new Variant { PermanentUnfavourable = One, PermanentFavourable = One, Leading = g => Psi(g, 1), Accompanying = g => Psi(g, 2), AccidentalActs = true } };
					case TypeOfCombi_EC.ULS_Seismic:
					case TypeOfCombi_EC.ACC_Seismic:
					case TypeOfCombi_EC.ACC_Seismic_Lt:
					case TypeOfCombi_EC.ACC_Seismic_Lb:
					case TypeOfCombi_EC.EC0_Seismic:
						// EN 1990 (6.12b)
						return new[] { new Variant { PermanentUnfavourable = One, PermanentFavourable = One, Leading = null, Accompanying = g => Psi(g, 2), AccidentalActs = true } };
					default:
						// A combination of no code: every case with its coefficient where it is unfavourable.
						return new[] { new Variant { PermanentUnfavourable = One, PermanentFavourable = One, Leading = One, Accompanying = One } };
				}
			}
		}

		/// <summary>
		/// The load cases of an envelope combination sorted by their load groups: the permanent ones
		/// (permanent groups, and cases of no group, which always act), the variable groups and the
		/// accidental (accidental, seismic) groups, each of these a Combinator_LoadGroup over its
		/// cases. Fatigue groups take no part.
		/// </summary>
		private class EnvelopeActions
		{
			private readonly int nLC;
			private readonly List<Tuple<int, float, ILoadGroup>> permanent = new List<Tuple<int, float, ILoadGroup>>();
			private readonly List<Tuple<Combinator_LoadGroup, ILoadGroup>> variable = new List<Tuple<Combinator_LoadGroup, ILoadGroup>>();
			private readonly Combinator_LoadGroup accidental;
			// The factors of one group's cases, filled for the group just before they are read.
			private readonly float[] factors;
			private readonly float[] ones;

			internal EnvelopeActions(IList<ILoadCase> lcList, float[] coefficients)
			{
				nLC = lcList.Count;
				factors = new float[nLC];
				ones = Enumerable.Repeat(1f, nLC).ToArray();
				accidental = new Combinator_LoadGroup(nLC) { Type = 2 };
				var groups = new Dictionary<int, Tuple<Combinator_LoadGroup, ILoadGroup>>();
				for (int inx = 0; inx < nLC; inx++)
				{
					float coeff = coefficients[inx];
					if (Math.Abs(coeff) < 0.00001f)
					{
						continue;
					}

					ILoadCase lc = lcList[inx];
					ILoadGroup lg = lc.LoadGroup;
					if (lg == null || lg.GroupType == LoadGroupType.Permanent || lg.GroupType == LoadGroupType.Unknown)
					{
						permanent.Add(Tuple.Create(inx, coeff, lg));
					}
					else if (lg.GroupType == LoadGroupType.Variable)
					{
						if (!groups.TryGetValue(lg.Id, out var group))
						{
							var combinator = new Combinator_LoadGroup(nLC)
							{
								IdLg = lg.Id,
								GroupType = lg.GroupType,
								Type = lg.Relation == Relation.Exclusive ? 2 : 1,
								GammaQ = lg.GammaQ,
							};
							group = Tuple.Create(combinator, lg);
							groups.Add(lg.Id, group);
							variable.Add(group);
						}

						group.Item1.ListLC.Add(new Combinatoritem(lc, coeff, inx, group.Item1));
					}
					else if (lg.GroupType == LoadGroupType.Accidental || lg.GroupType == LoadGroupType.Seismic)
					{
						accidental.ListLC.Add(new Combinatoritem(lc, coeff, inx, accidental));
					}
				}
			}

			/// <summary>
			/// The extreme (max or min) of the values x of the load cases by the variant's factors,
			/// written into result: its coefficients, the cases' factored values and their sum.
			/// </summary>
			internal void Evaluate(Variant variant, float[] x, bool max, Combinator_Final result)
			{
				result.Reset();
				result.IsInit = true;

				foreach (var p in permanent)
				{
					int inx = p.Item1;
					float coeff = p.Item2;
					double term = coeff * x[inx];
					bool unfavourable = max ? term > 0 : term < 0;
					double gamma = p.Item3 == null ? 1 : unfavourable ? variant.PermanentUnfavourable(p.Item3) : variant.PermanentFavourable(p.Item3);
					Set(result, inx, (float)(gamma * coeff), x[inx]);
				}

				foreach (var group in variable)
				{
					SetValues(group.Item1, x);
				}

				// Each variable group in turn leads, the others accompany; the most extreme sum counts.
				int leading = -1;
				double bestSum = 0;
				int candidates = variant.Leading == null ? 1 : Math.Max(variable.Count, 1);
				for (int l = 0; l < candidates; l++)
				{
					double sum = 0;
					for (int g = 0; g < variable.Count; g++)
					{
						bool isLead = variant.Leading != null && g == l;
						sum += Value(variable[g].Item1, Factors(variable[g], isLead ? variant.Leading : variant.Accompanying), max);
					}

					if (leading < 0 || (max ? sum > bestSum : sum < bestSum))
					{
						leading = l;
						bestSum = sum;
					}
				}

				for (int g = 0; g < variable.Count; g++)
				{
					bool isLead = variant.Leading != null && g == leading;
					Choose(result, variable[g].Item1, Factors(variable[g], isLead ? variant.Leading : variant.Accompanying), x, max);
				}

				if (variant.AccidentalActs && accidental.ListLC.Count > 0)
				{
					SetValues(accidental, x);
					Choose(result, accidental, ones, x, max);
				}
			}

			private static void Set(Combinator_Final result, int inx, float coeff, float x)
			{
				result.list_coeff[inx] = coeff;
				result.x_val[inx] = coeff * x;
				result.Val += coeff * x;
			}

			private static void SetValues(Combinator_LoadGroup group, float[] x)
			{
				Array.Copy(x, group.max_x, x.Length);
				Array.Copy(x, group.min_x, x.Length);
			}

			private float[] Factors(Tuple<Combinator_LoadGroup, ILoadGroup> group, Func<ILoadGroup, double> factor)
			{
				float value = (float)factor(group.Item2);
				foreach (var item in group.Item1.ListLC)
				{
					factors[item.Inx] = value;
				}

				return factors;
			}

			private static double Value(Combinator_LoadGroup group, float[] factors, bool max)
			{
				return max ? group.GetValmaxVariable(factors) : group.GetValminVariable(factors);
			}

			/// <summary>
			/// Puts into result the cases of the group that make its extreme, as its combinator counts
			/// them: each unfavourable case (Type 1), or only the most unfavourable one (Type 2).
			/// </summary>
			private static void Choose(Combinator_Final result, Combinator_LoadGroup group, float[] factors, float[] x, bool max)
			{
				int chosen = -1;
				float chosenTerm = 0;
				foreach (var item in group.ListLC)
				{
					if (Math.Abs(item.Coeff) < 0.00001f)
					{
						continue;
					}

					float term = x[item.Inx] * factors[item.Inx] * item.Coeff;
					bool unfavourable = max ? term > 0 : term < 0;
					if (!unfavourable)
					{
						continue;
					}

					if (group.Type == 1)
					{
						Set(result, item.Inx, factors[item.Inx] * item.Coeff, x[item.Inx]);
					}
					else if (max ? term > chosenTerm : term < chosenTerm)
					{
						chosen = item.Inx;
						chosenTerm = term;
					}
				}

				if (group.Type == 2 && chosen >= 0)
				{
					var item = group.ListLC.First(i => i.Inx == chosen);
					Set(result, chosen, factors[chosen] * item.Coeff, x[chosen]);
				}
			}
		}
	}
}
