using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// An opening in the web of a member: its shape, position and size.
	/// </summary>
	[Guid("71c517ce-9086-423f-ba83-c5a20e52416a")]
	public interface IWebOpening : IModelItem
	{
		WebOpeningShape Shape { get; set; }
		IPointOnLine XPosition { get; set; }
		double ExcentricityZ { get; }
		double Width { get; set; }
		double Height { get; set; }
		double Radius { get; set; }
		double StiffenerWidth { get; set; }
		ElementBase? Geometry { get; set; }
		bool IsCircle { get; set; }
		List<string> PrepareProperty();
	}
}
