using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.ProjectData;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Class holds information about notch or insert
	/// </summary>
	[Guid("9c63efe7-1c87-4b11-a963-d46fe6d9eace")]
	public interface INotch : IModelItem
	{
		NotchType NotchType { get; }
		double WidthUpper { get; }
		double WidthLower { get; }
		double Height { get; set; }
		ElementBase Geometry { get; set; }
		List<string> PrepareProperty();
	}
}
