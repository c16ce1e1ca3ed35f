using System;
namespace PrideZa.UserMprl.CssData
{
	/// <summary>
	/// Represents a flat steel plate shape with width and height.
	/// </summary>
	/// <param name="Width">The width of the flat steel plate.</param>
	/// <param name="Height">The height of the flat steel plate.</param>
	/// <returns>A new instance of the <see cref="ShapeSteelRectangle"/> record.</returns>
	public sealed record ShapeSteelRectangle( double Width, double Height ) : ICssShape
	{
		/// <summary>
		/// The unique identifier for this shape.
		/// </summary>
		public static readonly Guid Id = new("{4dce0cb5-13b1-4c2d-b0f7-180f9621d095}");

		/// <summary>
		/// Represents the default value of the ShapeSteelRectangle class.
		/// </summary>
		public static readonly ShapeSteelRectangle Default = new(
			Width: 0,
			Height: 0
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
		public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_Rect;

		/// <summary>
		/// Gets the default name of the ShapeSteelRectangle object.
		/// </summary>
		/// <param name="f">The CssStringFormatter used for formatting the default name.</param>
		/// <returns>The default name of the ShapeSteelRectangle object.</returns>
		public string GetDefaultName( CssStringFormatter f ) => f.Format( $"FLA{UnitsStringFormats.Length( Width ):F0}/{UnitsStringFormats.Length( Height ):F0}" );
	}
}
