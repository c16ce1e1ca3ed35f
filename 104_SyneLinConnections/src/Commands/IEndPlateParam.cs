using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of the end plate command: the beams the plate joins (left and right beam onto a
	/// host beam or a host plate), the plate's size and offsets, its bolt grid and its welds.
	/// </summary>
	public interface IEndPlateParam
	{
		string Name { get; }

		/// <summary>Beam whose end gets the plate; required.</summary>
		IConnectedBeam LeftBeam { get; }

		/// <summary>Beam on the other side of the host, if any.</summary>
		IConnectedBeam RightBeam { get; }

		/// <summary>Beam the plate bears on; the host plate stands for it when null.</summary>
		IConnectedBeam HostBeam { get; }

		/// <summary>Plate of the host the end plates are set on, or null.</summary>
		IPlate HostBeamPlate { get; }

		/// <summary>End of the left beam that is cut.</summary>
		AddedMemberPartCode PartCode { get; }

		/// <summary>Whether the host beam's top and bottom plates are trimmed to the beams.</summary>
		bool Stiff { get; }

		/// <summary>Offset of that trimming.</summary>
		double StiffX { get; }

		/// <summary>Whether stiffeners are put into the host beam opposite the plate.</summary>
		bool HasStiffeners { get; }

		/// <summary>Stiffener thickness.</summary>
		double TopToLower { get; }

		/// <summary>Stiffener offset.</summary>
		double BotToUpper { get; }

		/// <summary>Stiffener extension at the start.</summary>
		double WidthL { get; }

		/// <summary>Stiffener extension at the end.</summary>
		double WidthR { get; }

		ConnectionType ConnectionType { get; }

		/// <summary>Bolt grid of the plate, laid out from its top; null for no bolts.</summary>
		BoltGridEditorData ConnectorGridFromTop { get; }

		PlateSizeMethodTypes PlateSizeMethodType { get; }

		/// <summary>Weld between the host plate and the end plate.</summary>
		IWeldDataParam WeldType2 { get; }

		/// <summary>Plate thickness; 0 takes the host plate's thickness.</summary>
		double Thickness { get; }

		double Height { get; }

		double Width { get; }

		double OffsetTop { get; }

		double OffsetBottom { get; }

		double OffsetLeft { get; }

		double OffsetRight { get; }

		/// <summary>Radius of a circular plate.</summary>
		double Radius { get; }

		/// <summary>Radius of the hole of a circular plate.</summary>
		double HoleRadius { get; }

		/// <summary>Material name; empty takes the beam's material.</summary>
		string Material { get; }

		/// <summary>Whether the beam is welded to the plate (flanges and web welds).</summary>
		bool ConnectorPresent { get; }

		IWeldDataParam FlangesWeld { get; }

		IWeldDataParam WebWeld { get; }

		/// <summary>Kind of fastener of the plate's grid.</summary>
		Fastener BoltRow { get; }

		IFastening Fastening { get; }

		/// <summary>The beam the plate is designed for.</summary>
		IConnectedBeam GetPrimaryBeam();
	}
}
