using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of DrawSetup that its callers use through the interface.
	/// </summary>
	[Guid("39df4b7b-5dc7-4946-be1c-7e1612398ab8")]
	public interface IDrawSetup : IModelItem
	{
		double Scale { get; set; }
		double SliderStepPosition { get; }
	}
}
