/*
 * Compares lists element by element in order, using the comparer given at construction for each
 * element test and hash. The hash XORs element hashes, so lists that compare equal always hash
 * alike.
 */
using System.Collections.Generic;

namespace GALVENO.BasicTypes.NETExtensions
{
	public class IListComparer<T> : IEqualityComparer<IList<T>>
	{
		private readonly IEqualityComparer<T> comparer;

		public IListComparer(IEqualityComparer<T> comparer)
		{
			this.comparer = comparer;
		}

		public bool Equals(IList<T> listA, IList<T> listB)
		{
			if (listA == null || listB == null)
			{
				return false;
			}

			// Lists of different lengths fail here, before any element is compared.
			if (listA.Count != listB.Count)
			{
				return false;
			}

			for (int i = 0; i < listA.Count; i++)
			{
				if (!comparer.Equals(listA[i], listB[i]))
				{
					return false;
				}
			}

			return true;
		}

		public int GetHashCode(IList<T> obj)
		{
			int hash = 0;
			foreach (var item in obj)
			{
				hash ^= comparer.GetHashCode(item);
			}
			return hash;
		}
	}
}
