using System.Windows;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometryPretensionedDrape that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometryPretensionedDrape
	{
		double Position { get; set; }
		bool Relative { get; set; }
		DrapePositionDirection Direction { get; set; }
		Vector Offset { get; set; }
	}
}
