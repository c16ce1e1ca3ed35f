using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.ProjectData;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Info. about user input LTB restraints
	/// </summary>
	[Guid("25e0c888-cfe6-4a65-a5bb-774f9f39d5b8")]
	public interface ILTBRestraint : IModelItem
	{
		LTBRestraintType RestraintType { get; set; }
		LTBRestraintOrientation RestraintOrientation { get; set; }
		double Offset { get; set; }
		List<string> PrepareProperty();
	}
}
