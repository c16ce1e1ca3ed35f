using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A connection (joint) of the structure: its node and the members connected in it.
	/// </summary>
	[Guid("d9ddcb6b-26d2-4b8f-944d-6650816860fa")]
	public interface IConnectionPoint : IModelItem
	{
		IPoint3D Node { get; set; }
		IList<IConnectedMember> ConnectedMembers { get; }
		IList<IMember1D> OriginalMembers { get; }
		string ProjectFileName { get; set; }
		bool IsConfigured { get; set; }
		string Typology { get; set; }
		string CssMembersTypes { get; set; }
	}
}
