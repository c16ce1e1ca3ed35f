using System;
namespace PrideZa.UserMprl.CssData
{
	/// <summary>
	/// Represents a reference to a shape for a TI shape with a specific height and y-axis mirroring.
	/// </summary>
	/// <param name="Subshape">The base shape for the TI shape.</param>
	/// <param name="Height">The height of the TI shape.</param>
	/// <param name="MirrorY">A flag indicating whether the TI shape is mirrored along the y-axis.</param>
	/// <returns>A new instance of the <see cref="ShapeSteelTICut"/> record.</returns>
	public sealed record ShapeSteelTICut( ShapeSteelI Subshape, double Height, bool MirrorY ) : ShapeComposed<ShapeSteelI>( Subshape )
	{
		/// <summary>
		/// The unique identifier for this shape.
		/// </summary>
		public static readonly Guid Id = new("{425901fd-dcd4-415e-a90b-b1bfb0450b07}");

		/// <summary>
		/// Represents the default value of the ShapeSteelTICut class.
		/// </summary>
		public static readonly ShapeSteelTICut Default = new(
			Subshape: ShapeSteelI.Default,
			Height: ShapeSteelI.Default.Height / 2,
			MirrorY: false
		);

		/// <summary>
		/// The slot types of the shape.
		/// </summary>
		public static readonly MaterialSlotType[] MaterialSlots = new[]
		{
			MaterialSlotType.MainSteel
		};

		/// <summary>
		/// The name of the shape type.
		/// </summary>
		public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_RolledTI;

		/// <inheritdoc />
		protected sealed override string Prefix { get => "T"; }
	}
}
