using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon source geometry given by spans, in plan (XY) and in elevation (XZ).
	/// </summary>
	[Guid("8b1e7c52-3f4d-4a5b-9e21-6c0d2a7f9b13")]
	public interface ITendonSourceGeometry2DSpans : ITendonSourceGeometry
	{
		IList<ITendonSourceGeometrySpan> SpansXY { get; }
		IList<ITendonSourceGeometrySpan> SpansXZ { get; }
	}
}
