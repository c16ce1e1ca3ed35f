using System.Collections.Generic;
using System.ComponentModel;
using GALVENO.DataModel;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A 2D region: a closed outline with closed openings inside it.
	/// </summary>
	public interface IRegion2D : System.ICloneable
	{
		IPolyLine2D Outline { get; set; }

		IList<IPolyLine2D> Openings { get; }

		/// <summary>
		/// Angle step (radians) by which arcs are turned into straight segments.
		/// </summary>
		double DiscretizationAngle { get; }
	}

	/// <summary>
	/// A 2D region kept in the model's storage. Parametric shapes derive from it: they rebuild
	/// their outline in GeometryChanged whenever a dimension changes, except while they are being
	/// edited or read back (IsEditing), when the outline is built once at the end.
	/// </summary>
	public class Region2D : PersistentBase, IRegion2D, IEditableObject, System.ICloneable
	{
		private readonly List<IPolyLine2D> openings = new List<IPolyLine2D>();

		public Region2D()
		{
			ArcDiscrAngle = 5;
		}

		public Region2D(IPolyLine2D outline)
			: this()
		{
			Outline = outline;
		}

		public Region2D(IPolyLine2D outline, IEnumerable<IPolyLine2D> openings)
			: this(outline)
		{
			if (openings != null)
			{
				this.openings.AddRange(openings);
			}
		}

		/// <summary>Deep copy of the outline and openings.</summary>
		public Region2D(IRegion2D source)
			: this()
		{
			Outline = source.Outline == null ? null : new PolyLine2D(source.Outline);
			foreach (var opening in source.Openings)
			{
				openings.Add(new PolyLine2D(opening));
			}

			var region = source as Region2D;
			if (region != null)
			{
				ArcDiscrAngle = region.ArcDiscrAngle;
			}
		}

		public IPolyLine2D Outline { get; set; }

		public IList<IPolyLine2D> Openings
		{
			get { return openings; }
		}

		public void AddOpening(IPolyLine2D opening)
		{
			openings.Add(opening);
		}

		/// <summary>Angle step (degrees) by which arcs are turned into straight segments for calculation.</summary>
		public double ArcDiscrAngle { get; set; }

		public double DiscretizationAngle => ArcDiscrAngle * System.Math.PI / 180;

		/// <summary>Which parametric shape this is.</summary>
		public FormType FormType
		{
			get { return GetFormType(); }
		}

		/// <summary>True between BeginEdit (or StartDeserialization) and EndEdit or CancelEdit.</summary>
		public bool IsEditing { get; private set; }

		public void BeginEdit()
		{
			IsEditing = true;
		}

		/// <summary>Ends editing and builds the geometry from the dimensions set.</summary>
		public void EndEdit()
		{
			IsEditing = false;
			GeometryChanged();
		}

		/// <summary>Ends editing and builds the geometry from the dimensions the shape holds.</summary>
		public void CancelEdit()
		{
			IsEditing = false;
			GeometryChanged();
		}

		/// <summary>Starts reading the shape back: the geometry is built when it ends (CancelEdit or EndEdit).</summary>
		public void StartDeserialization()
		{
			IsEditing = true;
		}

		/// <summary>Ends reading the shape back and builds its geometry.</summary>
		public void EndDeserialization()
		{
			IsEditing = false;
			GeometryChanged();
		}

		protected virtual FormType GetFormType()
		{
			return FormType.General;
		}

		/// <summary>Rebuilds the outline and openings from the dimensions; a plain region has none.</summary>
		protected virtual void GeometryChanged()
		{
		}
	}
}
