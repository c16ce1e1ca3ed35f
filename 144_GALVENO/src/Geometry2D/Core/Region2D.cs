using System.Collections.Generic;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A 2D region: a closed outline with closed openings inside it.
	/// </summary>
	public interface IRegion2D
	{
		IPolyLine2D Outline { get; set; }

		IList<IPolyLine2D> Openings { get; }
	}

	public class Region2D : IRegion2D
	{
		private readonly List<IPolyLine2D> openings = new List<IPolyLine2D>();

		public Region2D()
		{
		}

		public Region2D(IPolyLine2D outline)
		{
			Outline = outline;
		}

		public Region2D(IPolyLine2D outline, IEnumerable<IPolyLine2D> openings)
		{
			Outline = outline;
			this.openings.AddRange(openings);
		}

		/// <summary>Deep copy.</summary>
		public Region2D(IRegion2D source)
		{
			Outline = source.Outline == null ? null : new PolyLine2D(source.Outline);
			foreach (var opening in source.Openings)
			{
				openings.Add(new PolyLine2D(opening));
			}
		}

		public IPolyLine2D Outline { get; set; }

		public IList<IPolyLine2D> Openings
		{
			get { return openings; }
		}
	}
}
