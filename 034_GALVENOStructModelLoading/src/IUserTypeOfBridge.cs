using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A bridge type defined by the user, whose loading load groups can refer to.
	/// </summary>
	[Guid("cb9c593c-b24e-462a-b42e-c2c8f1014452")]
	public interface IUserTypeOfBridge : IModelItem
	{
		bool IsTrafficLoad { get; set; }
		void CopyTo(IUserTypeOfBridge to);
	}
}
