using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.BimApiLink
{
	/// <summary>
	/// Pairs of a left and a right value (e.g. a position along a member and a result there),
	/// found from either side; equal pairs are kept once. Enumerates the pairs in the order added.
	/// </summary>
	public class PairStorage<TLeft, TRight> : IEnumerable<(TLeft left, TRight right)>
	{
		private readonly IEqualityComparer<TLeft> leftComparer;
		private readonly IEqualityComparer<TRight> rightComparer;
		private readonly List<(TLeft left, TRight right)> pairs = new List<(TLeft, TRight)>();

		public PairStorage()
			: this(EqualityComparer<TLeft>.Default, EqualityComparer<TRight>.Default)
		{
		}

		public PairStorage(IEqualityComparer<TLeft> leftComparer, IEqualityComparer<TRight> rightComparer)
		{
			this.leftComparer = leftComparer ?? EqualityComparer<TLeft>.Default;
			this.rightComparer = rightComparer ?? EqualityComparer<TRight>.Default;
		}

		public int Count => pairs.Count;

		/// <summary>
		/// Adds the pair; false when it is there already.
		/// </summary>
		public bool Add(TLeft left, TRight right)
		{
			if (Contains(left, right))
			{
				return false;
			}
			pairs.Add((left, right));
			return true;
		}

		public bool Contains(TLeft left, TRight right)
		{
			return pairs.Any(p => leftComparer.Equals(p.left, left) && rightComparer.Equals(p.right, right));
		}

		/// <summary>
		/// The distinct left values.
		/// </summary>
		public IEnumerable<TLeft> GetLefts() => pairs.Select(p => p.left).Distinct(leftComparer).ToList();

		/// <summary>
		/// The left values paired with the right one.
		/// </summary>
		public IEnumerable<TLeft> GetLefts(TRight right) => pairs.Where(p => rightComparer.Equals(p.right, right)).Select(p => p.left).ToList();

		/// <summary>
		/// The distinct right values.
		/// </summary>
		public IEnumerable<TRight> GetRights() => pairs.Select(p => p.right).Distinct(rightComparer).ToList();

		/// <summary>
		/// The right values paired with the left one.
		/// </summary>
		public IEnumerable<TRight> GetRights(TLeft left) => pairs.Where(p => leftComparer.Equals(p.left, left)).Select(p => p.right).ToList();

		public IEnumerator<(TLeft left, TRight right)> GetEnumerator() => pairs.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
