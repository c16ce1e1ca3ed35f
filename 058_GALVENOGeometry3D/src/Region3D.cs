using System.Runtime.InteropServices;
using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A plane region in 3D: a closed outline with closed openings inside it.
	/// </summary>
	[Guid("2F2AA227-DB49-4815-BF9D-625F072267FC")]
	public interface IRegion3D
	{
		int Id { get; }

		IPolyLine3D Outline { get; set; }

		IList<IPolyLine3D> Openings { get; }

		int OpeningsCount { get; }

		void AddOpening(IPolyLine3D opening);

		/// <summary>
		/// The opening at the index (as Openings[index]).
		/// </summary>
		IPolyLine3D GetOpeningAt(int index);
	}

	public class Region3D : ElementBase, IRegion3D
	{
		private readonly List<IPolyLine3D> openings = new List<IPolyLine3D>();
		private IPolyLine3D outline;

		public Region3D()
		{
		}

		public Region3D(IPolyLine3D outline)
		{
			this.outline = outline;
		}

		/// <summary>Deep copy of the outline and openings.</summary>
		public Region3D(IRegion3D source)
		{
			outline = source.Outline == null ? null : new PolyLine3D(source.Outline);
			foreach (var opening in source.Openings)
			{
				openings.Add(new PolyLine3D(opening));
			}
		}

		public IPolyLine3D Outline
		{
			get { return outline; }
			set { if (outline != value) { outline = value; Modify(); OnPropertyChanged(nameof(Outline)); } }
		}

		public IList<IPolyLine3D> Openings
		{
			get { return openings; }
		}

		public int OpeningsCount
		{
			get { return openings.Count; }
		}

		public void AddOpening(IPolyLine3D opening)
		{
			openings.Add(opening);
			Modify();
			OnPropertyChanged(nameof(Openings));
		}

		public IPolyLine3D GetOpeningAt(int index)
		{
			return openings[index];
		}
	}
}
