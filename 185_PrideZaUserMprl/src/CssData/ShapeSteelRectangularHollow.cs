using System;
namespace PrideZa.UserMprl.CssData
{
	/// <summary>
	/// Represents a steel shape with a rectangular hollow cross-section.
	/// </summary>
	/// <param name="Height">The height of the steel shape.</param>
	/// <param name="Width">The width of the steel shape.</param>
	/// <param name="Thickness">The thickness of the steel shape.</param>
	/// <param name="InnerRadius">The inner radius of the steel shape.</param>
	/// <param name="OuterRadius">The outer radius of the steel shape.</param>
	/// <param name="WebBucklingDepth">The web buckling depth of the steel shape.</param>
	/// <returns>A new instance of the <see cref="ShapeSteelRectangularHollow"/> record.</returns>
	public sealed record ShapeSteelRectangularHollow( double Height, double Width, double Thickness, double InnerRadius, double OuterRadius, double WebBucklingDepth ) : ICssShape
	{
		/// <summary>
		/// The unique identifier for this shape.
		/// </summary>
		public static readonly Guid Id = new("{5d2e45be-feb9-410e-9b83-55712abfc80b}");

		/// <summary>
		/// Represents the default value of the ShapeSteelRectangularHollow class.
		/// </summary>
		public static readonly ShapeSteelRectangularHollow Default = new(
			Height: 0,
			Width: 0,
			Thickness: 0,
			InnerRadius: 0,
			OuterRadius: 0,
			WebBucklingDepth: 0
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
		public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_RolledRhs;

		/// <summary>
		/// Gets the default name of the ShapeSteelRectangularHollow object.
		/// </summary>
		/// <param name="f">The CssStringFormatter used for formatting the default name.</param>
		/// <returns>The default name of the ShapeSteelRectangularHollow object.</returns>
		public string GetDefaultName( CssStringFormatter f ) => f.Format( $"RHS{UnitsStringFormats.Length( Height ):F0}x{UnitsStringFormats.Length( Width ):F0}" );
	}
}
