using SyneLin.Connections.Data;

namespace PrideZa.ConnectionCheck.Detailing;

/// <summary>
/// Input data for weld detailing; thicknesses and sizes are in metres.
/// </summary>
public interface IWeldDetailingData
{
	/// <summary>
	/// Connected components to the selected ConIO item
	/// The connection components foreach of them calculate leg and throat size
	/// </summary>
	double ConnPartsMaxThickness { get; }

	/// <summary>
	/// Connected components to the selected ConIO item
	/// The connection components foreach of them calculate leg and throat size
	/// </summary>
	double ConnPartsMinThickness { get; }

	bool IsWeldCircular { get; }

	bool IsWeldUsedInLapJoint { get; }

	double LegSize { get; }

	double ThroatSize { get; }

	double ThicknessOfPlateConnectedByEdge { get; }

	double WeldLength { get; }

	/// <summary>
	/// Selects the PJP table in the AISC code.
	/// </summary>
	WeldTypeCode WeldTypeCode { get; }
}
