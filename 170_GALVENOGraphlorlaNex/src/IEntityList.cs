/*
 * Selection operations (clear, select all, invert) plus enumeration over entries.
 */
using System.Collections;

namespace GALVENO.GraphlorlaNex
{
	public interface IEntityList
	{
		void ClearSelection();

		void SelectAll();

		void InvertSelection();

		IEnumerable GetEnumerator();
	}
}
