using System.Runtime.InteropServices;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A 2D region as COM clients see it. (Only the type so far; its members come with the parts
	/// that use it.)
	/// </summary>
	[ComVisible(true)]
	[Guid("7AE1DBA0-05E2-4405-BABD-B9C68BBD959D")]
	public interface IRegion2DCom
	{
	}
}
