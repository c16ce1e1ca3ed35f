using System.Windows;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A drape of a pretensioned tendon group: where the tendons are deflected and by how much.
	/// </summary>
	public interface ITendonSourceGeometryPretensionedDrape
	{
		double Position { get; set; }
		bool Relative { get; set; }
		DrapePositionDirection Direction { get; set; }
		Vector Offset { get; set; }
	}
}
