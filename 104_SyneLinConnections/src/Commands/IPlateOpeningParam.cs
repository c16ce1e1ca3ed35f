using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of the plate opening command: the member and plate opened, the opening's shape
	/// (predefined or by its size) and position, the number of openings and their step, and the tube
	/// (with its weld) put into the opening.
	/// </summary>
	public interface IPlateOpeningParam
	{
		/// <summary>Member whose plate is opened.</summary>
		IConnectedBeam Member { get; }

		/// <summary>Plate of the member that is opened.</summary>
		IPlate PlateTop { get; }

		/// <summary>The object welds of the opening belong to.</summary>
		object ConnectedObject { get; }

		int ConnectionId { get; }

		string OperationName { get; }

		OpeningShapePredefinedTypeCode OpeningShapePredefined { get; }

		/// <summary>Side the opening's shape is put on.</summary>
		PositionCode OpeningShapePosition { get; }

		double Width { get; }

		double Height { get; }

		double HorizontalSize { get; }

		double VerticalSize { get; }

		double CornerRadius { get; }

		/// <summary>Angle of the opening's sides.</summary>
		double Fi { get; }

		/// <summary>Number of divisions of the opening's arcs.</summary>
		int DivisionNumber { get; }

		double ShiftX { get; }

		double ShiftZ { get; }

		/// <summary>Number of openings along the member.</summary>
		int PositionsCount { get; }

		/// <summary>Distance between neighbouring openings.</summary>
		double ShiftXstep { get; }

		/// <summary>Whether a tube is put into the opening.</summary>
		bool CreateTube { get; }

		double TubeLength { get; }

		/// <summary>Tube thickness; 0 takes the plate's.</summary>
		double TubeThickness { get; }

		/// <summary>Material of the tube; empty takes the plate's.</summary>
		string MaterialGradeCodeStr { get; }

		/// <summary>Weld of the tube to the plate.</summary>
		IWeldDataParam WeldDataParam { get; }

		IConnectedBeam GetBeam();

		IPlate GetPlate();
	}

	/// <summary>
	/// Predefined shapes of an opening.
	/// </summary>
	public enum OpeningShapePredefinedTypeCode
	{
		Rectangle,
		Circle,
		SemiCircle,
		Trapezoid,
		Notch,
		Polygon,
	}
}
