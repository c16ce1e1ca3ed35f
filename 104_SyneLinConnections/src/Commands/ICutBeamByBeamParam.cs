using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of cutting a member by another member (or a plate): the member cut and the one it
	/// is cut by, the method, orientation and distances of the cut, the part kept and the welds made
	/// at the cut.
	/// </summary>
	public interface ICutBeamByBeamParam
	{
		string Name { get; }

		/// <summary>The member (or plate) that is cut.</summary>
		IConnectionPart SteelMamberBeamToBeCut { get; }

		/// <summary>The member the cut is made by.</summary>
		IConnectedBeam SteelMemberToCutBy { get; }

		/// <summary>The object the cut is made by.</summary>
		IConnectionPart CuttingObject { get; }

		/// <summary>The member that is modified by the cut.</summary>
		IConnectedBeam ModifiedBeam { get; }

		/// <summary>The member the cut pieces go to; null keeps them with the member cut.</summary>
		IConnectedBeam NewBeam { get; }

		/// <summary>The member, or the plate of the member, the cut is made on.</summary>
		IConnectionPart OriginalBeam { get; }

		CutMethod CutMethod { get; }

		CutOrientation CutOrientation { get; }

		/// <summary>The part of the member that is kept.</summary>
		CutPart CutPart { get; }

		/// <summary>Whether the cut runs against the member's direction.</summary>
		bool IsOpositeDirection { get; }

		/// <summary>Which face of the cutting object the cut is made at.</summary>
		DistanceComparison MinDistance { get; }

		/// <summary>Whether the cut's offset is taken in proportion to the cutting member.</summary>
		DistanceComparison NormToolProportional { get; }

		/// <summary>Offset of the cut from the cutting object, along its normal.</summary>
		double NormalDistance { get; }

		/// <summary>Distance of the cut from the cutting member.</summary>
		double Position { get; }

		IWeldDataParam WeldAtBeamLine { get; }

		IWeldDataParam WeldAtAxis { get; }

		IWeldDataParam WeldData { get; }

		IWeldDataParam WeldData2 { get; }
	}
}
