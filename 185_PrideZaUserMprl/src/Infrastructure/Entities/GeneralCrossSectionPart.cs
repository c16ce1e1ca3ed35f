namespace PrideZa.UserMprl.Infrastructure.Entities
{
	/// <summary>
	/// General cross section part entity
	/// </summary>
	public class GeneralCrossSectionPart : EntityBase
	{
		/// <summary>
		/// Name of the part
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Shape
		/// </summary>
		public required Shape Shape { get; set; }

		/// <summary>
		/// Reference to the parent CrossSection
		/// </summary>
		public CrossSectionRef? Parent { get; set; }

		/// <summary>
		/// Master
		/// </summary>
		public required GeneralCrossSectionPart Master { get; set; }

		/// <summary>
		/// Rotation Point Source Point
		/// </summary>
		public UserMprl.CssData.CssPoint? MasterPoint { get; set; }

		/// <summary>
		/// Point where part is attached
		/// </summary>
		public UserMprl.CssData.CssPoint? InsertionPoint { get; set; }

		/// <summary>
		/// Angle
		/// </summary>
		public double Rotation { get; set; }

		/// <summary>
		/// GlobalCoorDiref
		/// </summary>
		public double InsertionPointRotation { get; set; }

		/// <summary>
		/// shift x
		/// </summary>
		public double OffsetX { get; set; }

		/// <summary>
		/// shift y
		/// </summary>
		public double OffsetY { get; set; }

		/// <summary>
		/// Mirror x
		/// </summary>
		public bool MirrorX { get; set; }

		/// <summary>
		/// Mirror y
		/// </summary>
		public bool MirrorY { get; set; }

		/// <summary>
		/// Mesh size
		/// </summary>
		public double MeshSize { get; set; }
	}
}
