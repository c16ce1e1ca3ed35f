using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Ordered list of stirrup patterns; the list is created in the constructor, so the null checks
	/// only matter for loaded instances.
	/// </summary>
	public interface IRebarStirrupPatternCollection
	{
		int Count { get; }
		IEnumerable<IRebarStirrupPattern> Data { get; }
		IRebarStirrupPattern this[int index] { get; set; }
		void Add(IRebarStirrupPattern item);
		void Add(IRebarStirrupPatternCollection items);
		void AddRange(IEnumerable<IRebarStirrupPattern> items);
		void Clear();
		void Insert(int index, IRebarStirrupPattern item);
		int Remove(IRebarStirrupPattern item);
		void RemoveAt(int index);
	}
}
