namespace GALVENO.Services.Concrete.SectionModel
{
	/// <summary>
	/// Polygon region of the geometrical section model; the derived kinds give its attribute.
	/// </summary>
	public abstract class GeomPolygonComponent
	{
		protected GeomPolygonComponent(object parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// The object the component belongs to.
		/// </summary>
		public object Parent { get; }

		public abstract CssCompModelAttribute Attribute { get; }
	}
}
