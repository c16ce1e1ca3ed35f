using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarStirrupPatternCollection that its callers use through the interface.
	/// </summary>
	public interface IRebarStirrupPatternCollection
	{
		int Count { get; }
		IEnumerable<IRebarStirrupPattern> Data { get; }
		void Add(IRebarStirrupPattern item);
		void AddRange(IEnumerable<IRebarStirrupPattern> items);
		void Clear();
		void Insert(int index, IRebarStirrupPattern item);
		int Remove(IRebarStirrupPattern item);
		void RemoveAt(int index);
	}
}
