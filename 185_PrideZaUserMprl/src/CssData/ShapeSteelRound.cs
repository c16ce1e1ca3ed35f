using System;
namespace PrideZa.UserMprl.CssData
{
	/// <summary>
	/// Represents a circular steel shape with a specified diameter, thickness, and discretisation angle.
	/// </summary>
	/// <param name="Diameter">The diameter of the circular steel shape.</param>
	/// <param name="Thickness">The thickness of the circular steel shape.</param>
	/// <param name="DiscretisationAngle">The angle used for discretising the circular steel shape.</param>
	/// <returns>A new instance of the <see cref="ShapeSteelRound"/> record.</returns>
	public sealed record ShapeSteelRound( double Diameter, double Thickness, double DiscretisationAngle ) : ICssShape
	{
		/// <summary>
		/// The unique identifier for this shape.
		/// </summary>
		public static readonly Guid Id = new("{99573790-af0e-4fc4-9c5d-1d96622830ea}");

		/// <summary>
		/// Represents the default value of the ShapeSteelRound class.
		/// </summary>
		public static readonly ShapeSteelRound Default = new(
			Diameter: 0,
			Thickness: 0,
			DiscretisationAngle: 0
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
		public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_RolledBar;

		/// <summary>
		/// Gets the default name of the ShapeSteelRound object.
		/// </summary>
		/// <param name="f">The CssStringFormatter used for formatting the default name.</param>
		/// <returns>The default name of the ShapeSteelRound object.</returns>
		public string GetDefaultName( CssStringFormatter f ) => f.Format( $"Circle {UnitsStringFormats.Length( Diameter ):F0}" );
	}
}
