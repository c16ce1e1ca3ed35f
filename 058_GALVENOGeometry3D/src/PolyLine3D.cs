using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using GALVENO.DataModel;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A chain of 3D segments, the end of each being the start of the next.
	/// </summary>
	[Guid("FC0E81B4-6D8A-4E81-BC8E-5FF12F46A54D")]
	public interface IPolyLine3D
	{
		int Id { get; }

		/// <summary>The segments in order. Adding or removing here changes the polyline.</summary>
		IList<ISegment3D> Segments { get; }

		int Count { get; }

		ISegment3D this[int index] { get; }

		/// <summary>True when the end of the last segment is the start of the first.</summary>
		bool IsClosed { get; }

		void Add(ISegment3D segment);

		/// <summary>Removes every segment.</summary>
		void Clear();

		/// <summary>Removes the segment at the index.</summary>
		void RemoveAt(int index);

		/// <summary>
		/// Removes the segment; false when the polyline does not hold it.
		/// </summary>
		bool Remove(ISegment3D segment);
	}

	public class PolyLine3D : ElementBase, IPolyLine3D
	{
		private readonly ObservableCollection<ISegment3D> segments = new ObservableCollection<ISegment3D>();

		public PolyLine3D()
		{
			segments.CollectionChanged += SegmentsChanged;
		}

		public PolyLine3D(IEnumerable<ISegment3D> segments)
			: this()
		{
			foreach (var segment in segments)
			{
				this.segments.Add(segment);
			}
		}

		/// <summary>
		/// Deep copy: new segments on new points; joints shared in the source stay shared.
		/// </summary>
		public PolyLine3D(IPolyLine3D source)
			: this()
		{
			var points = new Dictionary<IPoint3D, IPoint3D>();
			foreach (var segment in source.Segments)
			{
				segments.Add(GeomOperation.CopySegment(segment, points));
			}
		}

		public IList<ISegment3D> Segments
		{
			get { return segments; }
		}

		public int Count
		{
			get { return segments.Count; }
		}

		public ISegment3D this[int index]
		{
			get { return segments[index]; }
		}

		public bool IsClosed
		{
			get
			{
				if (segments.Count == 0)
				{
					return false;
				}

				return GeomOperation.IsEqual(segments[0].StartPoint, segments[segments.Count - 1].EndPoint, GeomOperation.Epsilon);
			}
		}

		public void Add(ISegment3D segment)
		{
			segments.Add(segment);
		}

		public void Clear()
		{
			segments.Clear();
		}

		public void RemoveAt(int index)
		{
			segments.RemoveAt(index);
		}

		public bool Remove(ISegment3D segment)
		{
			return segments.Remove(segment);
		}

		private void SegmentsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Modify();
			OnPropertyChanged(nameof(Segments));
		}
	}
}
