using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of the cleat command: the cleats' placement on the members (end codes, position,
	/// distance and offset), their bolt grids and how they are connected.
	/// </summary>
	public interface ICleatParam
	{
		string Name { get; }

		/// <summary>Index of the cleat's plate; the cleat member's id is made from it.</summary>
		int PlateIndex { get; }

		/// <summary>Topology code given to the cleat member.</summary>
		string Topology { get; }

		CleatConnectionType ConnectionType { get; }

		/// <summary>End of the member a one-sided cleat is put on.</summary>
		AddedMemberPartCode PartCodeFrom { get; }

		/// <summary>End of the member the cleat of the other side is put on.</summary>
		AddedMemberPartCode PartCodeTo { get; }

		bool IsReversed { get; }

		/// <summary>Whether the cleat is centred on the member (not with both sides).</summary>
		bool IsCentered { get; }

		bool OnlyOneCleat { get; }

		double Length { get; }

		double Offset { get; }

		/// <summary>Distance of the cleat, signed by the side.</summary>
		double Distance { get; }

		/// <summary>What the cleat's position is measured from.</summary>
		PositionRelatedTo PositionRelatedTo { get; }

		/// <summary>Length to the bolts, when measured from the bolts.</summary>
		double LengthToBoltRange { get; }

		/// <summary>Range of the length (lower, upper bound).</summary>
		(double, double) LengthRange { get; }

		/// <summary>Range of the width (lower, upper bound).</summary>
		(double, double) WidthRange { get; }

		/// <summary>Whether both legs take one bolt grid.</summary>
		bool IsSingleBoltGrid { get; }

		BoltGridEditorData FirstBoltGrid { get; }

		BoltGridEditorData SecondBoltGrid { get; }

		/// <summary>Hash code of the fastener grid the cleat is placed by.</summary>
		int FastenerGridHashCode { get; }
	}
}
