using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarExtension that its callers use through the interface.
	/// </summary>
	[Guid("05fc17d9-0d24-4ac1-a4da-cb67c417b5d1")]
	public interface IRebarExtension : IModelItem
	{
		bool Relative { get; set; }
		double Extension { get; set; }
		IRebarExtension DeepClone();
	}
}
