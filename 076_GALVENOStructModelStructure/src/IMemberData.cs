using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Design data of a member (the settings it is designed with).
	/// </summary>
	[Guid("921f4e7e-ef09-4eaf-a276-e8ec045b5c7b")]
	public interface IMemberData : IModelItem
	{
		/// <summary>
		/// Kind of member the data is for (beam, column ...).
		/// </summary>
		MemberType MemberType { get; }
	}
}
