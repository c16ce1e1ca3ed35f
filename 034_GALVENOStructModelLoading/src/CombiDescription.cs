using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Description of one combination: its rule (a coefficient per load case), its kind and the
	/// combination input or load case it comes from. Two descriptions are equal when their kind,
	/// description type, phase and non-zero coefficients (per load case column, within 1e-5) are
	/// equal; HashCode and the MapCoeff key follow the same content.
	/// </summary>
	public class CombiDescription
	{
		/// <summary>
		/// Coefficients within this distance of zero are left out of the rule's content.
		/// </summary>
		private const double ZeroCoeff = 0.00001;

		private List<CombiCoefficient> combiRule;
		private List<DangerousItem> dangerousItemList;

		public CombiDescription()
		{
			combiRule = new List<CombiCoefficient>();
			dangerousItemList = new List<DangerousItem>();
			Name = string.Empty;
			Description = string.Empty;
			DescriptionType = CombiDescriptionType.BasicLC;
			CombiType = TypeOfCombi_EC.Unknown;
		}

		/// <summary>
		/// A description for a rule of nLC load cases (the capacity of the rule).
		/// </summary>
		public CombiDescription(int nLC) : this()
		{
			combiRule.Capacity = Math.Max(nLC, 0);
		}

		public int Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public TypeOfCombi_EC CombiType { get; set; }

		public int PhaseId { get; set; }

		public CombiDescriptionType DescriptionType { get; set; }

		/// <summary>
		/// The combination input or load case the combination was built from.
		/// </summary>
		public IModelItem CombinationInput { get; set; }

		/// <summary>
		/// The combination input or load case printed for the combination.
		/// </summary>
		public IModelItem CombinationInputPrint { get; set; }

		/// <summary>
		/// The rule, one term per load case; terms may have a zero coefficient.
		/// </summary>
		public List<CombiCoefficient> CombiRule
		{
			get { return combiRule; }
		}

		/// <summary>
		/// The terms of the rule whose coefficient is not zero.
		/// </summary>
		public IEnumerable<CombiCoefficient> NonZeroCombiRules
		{
			get { return combiRule.Where(c => Math.Abs(c.LcCoeff) > ZeroCoeff); }
		}

		/// <summary>
		/// The result values the combination is dangerous for, one entry per finding.
		/// </summary>
		public List<DangerousItem> DangerousItemList
		{
			get { return dangerousItemList; }
		}

		/// <summary>
		/// Sort key of the combination; null until InitKey builds it or a caller sets it.
		/// </summary>
		public MapCoeff MapCoeff { get; set; }

		/// <summary>
		/// Hash of the content (kind, description type, phase and non-zero coefficients, rounded
		/// to 1e-3), equal for equal descriptions.
		/// </summary>
		public int HashCode
		{
			get
			{
				unchecked
				{
					int hash = 17;
					hash = hash * 31 + (int)CombiType;
					hash = hash * 31 + (int)DescriptionType;
					hash = hash * 31 + PhaseId;
					foreach (var term in SortedTerms())
					{
						hash = hash * 31 + term.Key;
						hash = hash * 31 + (int)Math.Round(term.Value * 1000.0);
					}
					return hash;
				}
			}
		}

		/// <summary>
		/// Builds the sort key from the content, stores it in MapCoeff and returns it. D holds the
		/// whole rule as text, so equal keys mean equal content.
		/// </summary>
		public MapCoeff InitKey()
		{
			var terms = SortedTerms();
			var key = new MapCoeff();
			key.Type = (long)CombiType;
			key.DescriptionType = (int)DescriptionType;
			key.PhaseId = PhaseId;
			key.Q0 = terms.Count;
			long sumInx = 0, sumCoeff = 0, sumWeighted = 0;
			foreach (var term in terms)
			{
				long coeff = (long)Math.Round(term.Value * 100000.0);
				sumInx += term.Key;
				sumCoeff += coeff;
				sumWeighted += (term.Key + 1) * coeff;
			}
			key.Q1 = sumInx;
			key.Q2 = sumCoeff;
			key.Q3 = sumWeighted;
			key.Q4 = terms.Count > 0 ? terms[0].Key : -1;
			var d = new StringBuilder();
			foreach (var term in terms)
			{
				d.Append(term.Key.ToString(CultureInfo.InvariantCulture)).Append(':').Append(Math.Round(term.Value, 5).ToString("R", CultureInfo.InvariantCulture)).Append(';');
			}
			key.D = d.ToString();
			key.HashCode = HashCode;
			MapCoeff = key;
			return key;
		}

		/// <summary>
		/// True when the other description has the same kind, description type, phase and the same
		/// non-zero coefficient for each load case column (within 1e-5).
		/// </summary>
		public bool IsEqual(CombiDescription other)
		{
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			if (CombiType != other.CombiType || DescriptionType != other.DescriptionType || PhaseId != other.PhaseId)
			{
				return false;
			}
			var mine = SortedTerms();
			var theirs = other.SortedTerms();
			if (mine.Count != theirs.Count)
			{
				return false;
			}
			for (int i = 0; i < mine.Count; i++)
			{
				if (mine[i].Key != theirs[i].Key || Math.Abs(mine[i].Value - theirs[i].Value) > ZeroCoeff)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The non-zero terms as (column, coefficient), ordered by column; a column given twice
		/// counts with the sum of its coefficients.
		/// </summary>
		private List<KeyValuePair<int, double>> SortedTerms()
		{
			var sums = new SortedDictionary<int, double>();
			foreach (var term in combiRule)
			{
				sums.TryGetValue(term.LcIndex, out double sum);
				sums[term.LcIndex] = sum + term.LcCoeff;
			}
			return sums.Where(t => Math.Abs(t.Value) > ZeroCoeff).ToList();
		}
	}
}
