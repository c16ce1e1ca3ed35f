namespace GALVENO.Services.Concrete.SectionModel
{
	/// <summary>
	/// Tendon of the geometrical section model; the derived kinds give which tendon it is.
	/// </summary>
	public abstract class GeomTendonComponent
	{
		protected GeomTendonComponent(object parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// The object the component belongs to.
		/// </summary>
		public object Parent { get; }

		public abstract CssTendonModelAttribute TendonAttribute { get; }
	}
}
