using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.Results
{
	/// <summary>
	/// Keeps the results of the load cases at the sections of members and elements, in the order
	/// the reader adds them (along the item).
	/// </summary>
	public class ResultsStorage : IResultsStorage
	{
		private readonly List<int> loadCaseIds = new List<int>();
		private readonly Dictionary<string, List<Tuple<IIdentSection, float[]>>> sections = new Dictionary<string, List<Tuple<IIdentSection, float[]>>>();

		public IList<int> LoadCaseIds => loadCaseIds;

		public int ValuesPerLoadCase => 6;

		public void SetLoadCases(IEnumerable<int> ids)
		{
			loadCaseIds.Clear();
			loadCaseIds.AddRange(ids);
		}

		/// <summary>
		/// Adds a section after the item's sections; values holds ValuesPerLoadCase values per load
		/// case of LoadCaseIds.
		/// </summary>
		public void AddSection(IModelItem item, IIdentSection section, float[] values)
		{
			if (values.Length != ValuesPerLoadCase * loadCaseIds.Count)
			{
				throw new ArgumentException($"{ValuesPerLoadCase * loadCaseIds.Count} values expected, {values.Length} given", nameof(values));
			}

			string key = Key(item);
			if (!sections.TryGetValue(key, out var list))
			{
				list = new List<Tuple<IIdentSection, float[]>>();
				sections.Add(key, list);
			}

			list.Add(Tuple.Create(section, values));
		}

		public bool Contains(IModelItem item)
		{
			return item != null && sections.ContainsKey(Key(item));
		}

		public int GetNumSection(IModelItem item)
		{
			return sections.TryGetValue(Key(item), out var list) ? list.Count : 0;
		}

		/// <summary>
		/// The section named by its index; null for an index out of the item's sections.
		/// </summary>
		public void GetDx(IModelItem item, FEMIdent ident, ref IIdentSection section)
		{
			section = null;
			if (sections.TryGetValue(Key(item), out var list) && ident.Index >= 0 && ident.Index < list.Count)
			{
				section = list[ident.Index].Item1;
			}
		}

		public float[] GetSectionValues(IModelItem item, int section)
		{
			return sections.TryGetValue(Key(item), out var list) && section >= 0 && section < list.Count ? list[section].Item2 : null;
		}

		public void Clear()
		{
			sections.Clear();
		}

		// Members and elements are numbered apart, so the kind is part of the key.
		private static string Key(IModelItem item)
		{
			string kind = item is IMember1D ? "M" : item is IElement1D ? "E" : item.GetType().FullName;
			return kind + ":" + item.Id;
		}
	}
}
