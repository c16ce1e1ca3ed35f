using System;
namespace PrideZa.UserMprl.CssData
{
	/// <summary>
	/// Represents a I shape defined by its width, height, flange thickness, and web thickness.
	/// </summary>
	/// <param name="Width">The width of the I shape.</param>
	/// <param name="Height">The height of the I shape.</param>
	/// <param name="FlangeThickness">The thickness of the flange.</param>
	/// <param name="WebThickness">The thickness of the web.</param>
	/// <param name="FlangeTaper">The taper of the flange.</param>
	/// <param name="WebFlangeRadius">The radius of the web-flange connection.</param>
	/// <param name="EdgeRadius">The radius of the edge of the flange.</param>
	/// <returns>A new instance of the <see cref="ShapeSteelI"/> record.</returns>
	public sealed record ShapeSteelI( double Width, double Height, double FlangeThickness, double WebThickness, double FlangeTaper, double WebFlangeRadius, double EdgeRadius ) : ICssShape
	{
		/// <summary>
		/// The unique identifier for this shape.
		/// </summary>
		public static readonly Guid Id = new("{9f73f6c5-2e7b-481d-9a3f-f1f7731ad07b}");

		/// <summary>
		/// Represents the default value of the ShapeSteelI class.
		/// </summary>
		public static readonly ShapeSteelI Default = new(
			Width: 0,
			Height: 0,
			FlangeThickness: 0,
			WebThickness: 0,
			FlangeTaper: 0,
			WebFlangeRadius: 0,
			EdgeRadius: 0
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
		public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_RolledI;

		/// <summary>
		/// Gets the default name of the ShapeSteelI object.
		/// </summary>
		/// <param name="f">The CssStringFormatter used for formatting the default name.</param>
		/// <returns>The default name of the ShapeSteelI object.</returns>
		public string GetDefaultName( CssStringFormatter f ) => f.Format( $"I{UnitsStringFormats.Length( Height ):F0}" );
	}
}
