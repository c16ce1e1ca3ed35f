using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure.Reinforcement3D
{
	/// <summary>
	/// Tapered stirrups that refer to a second rebar shape, loaded lazily from storage.
	/// </summary>
	[Guid("7b0c5061-1da3-4d3c-9c1f-24cf11cf6dd5")]
	public interface IRebarTaperedStirrups : IRebarStirrups, IRebarBase, IModelItem
	{
		IRebarShape SlaveRebarShape { get; set; }
	}
}
