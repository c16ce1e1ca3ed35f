using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// DrawSetup is used for storing what the user has changed with default UI.
	/// </summary>
	[Guid("39df4b7b-5dc7-4946-be1c-7e1612398ab8")]
	public interface IDrawSetup : IModelItem
	{
		double Scale { get; set; }
		double SliderStepPosition { get; }
	}
}
