using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of the stiffener command: the member that gets the stiffeners, where along it
	/// (at its connected end, against a reference member or an existing stiffener, or at a custom
	/// position), on which side, their count, size and weld.
	/// </summary>
	public interface IStiffenerParam
	{
		int Id { get; }

		/// <summary>Member that gets the stiffeners.</summary>
		IConnectedBeam ConnectedBeam { get; }

		/// <summary>Part the stiffeners are designed against.</summary>
		IConnectionPart ConnectedPart { get; }

		/// <summary>Member whose plates the stiffeners are fitted between, if not the stiffened one.</summary>
		IConnectionPart ParentConnectedBeam { get; }

		/// <summary>A member whose surfaces, or an existing stiffener whose outline, place the stiffeners; null places them at the connection point.</summary>
		IConnectionPart ReferenceElement { get; }

		/// <summary>End of the member the stiffeners belong to.</summary>
		AddedMemberPartCode Position { get; }

		/// <summary>Side of the web the stiffeners stand on, or a custom position.</summary>
		PositionCode StiffenerPosition { get; }

		/// <summary>Sides of the reference the stiffeners are placed at (flags).</summary>
		PlateSideCode PlateSide { get; }

		PlateShapeCode BasePlateShape { get; }

		PlateShapeCode PlateShape { get; }

		/// <summary>Material name; empty takes the material of the member's first plate.</summary>
		string Material { get; }

		/// <summary>Plate thickness; 0 takes the main plate's thickness.</summary>
		double Thickness { get; }

		double Offset { get; }

		/// <summary>Corner radius of the stiffener.</summary>
		double Radius { get; }

		/// <summary>Length cut off at the left edge.</summary>
		double LengthLeft { get; }

		/// <summary>Length cut off at the right edge.</summary>
		double LengthRight { get; }

		/// <summary>Height the stiffener stands out over the member.</summary>
		double OverHeight { get; }

		double WeldSize { get; }

		IWeldDataParam Weld { get; }

		/// <summary>Number of stiffeners.</summary>
		double GetPlateCount();

		/// <summary>Distance of the first stiffener from the flange.</summary>
		double DistanceFromFlange();

		/// <summary>Distance between neighbouring stiffeners.</summary>
		double DistanceBetweenPlates();

		/// <summary>Whether the stiffener is perpendicular to the member.</summary>
		bool GetPerpendicularOrientation();

		/// <summary>Whether the profile's root radius is used when the radius is 0.</summary>
		bool UseProfileRadius();
	}
}
