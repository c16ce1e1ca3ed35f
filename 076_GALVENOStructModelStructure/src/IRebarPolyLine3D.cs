using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarPolyLine3D that its callers use through the interface.
	/// </summary>
	public interface IRebarPolyLine3D
	{
		IRebarPoint3D StartPoint { get; set; }
		int Count { get; }
		IEnumerable<IRebarSegment3DBase> Segments { get; }
		void Add(IRebarSegment3DBase segment);
		void Clear();
		void Insert(int index, IRebarSegment3DBase item);
		void RemoveAt(int index);
		int Remove(IRebarSegment3DBase segment);
	}
}
