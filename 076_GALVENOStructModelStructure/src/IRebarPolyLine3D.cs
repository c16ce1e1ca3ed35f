using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Polyline in 3D space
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
		IRebarSegment3DBase this[int index] { get; set; }
	}
}
