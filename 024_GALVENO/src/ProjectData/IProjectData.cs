using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.ProjectData
{
	/// <summary>
	/// The project data of a structural model: its design code, the kind of structure, the code dependent data
	/// and the internal force transformation.
	/// </summary>
	[Guid("e147fdb0-a4fa-4cce-a6e0-feaa1c85bdc5")]
	public interface IProjectData : IModelItem
	{
		CountryCode Code { get; set; }
		TypeBridge TypeBridge { get; set; }
		object CodeDependentData { get; set; }
		IInternalForceTranform GetIntForceTransformation();

		/// <summary>
		/// Copies the given convention and factors into the project's own transformation.
		/// </summary>
		void SetTransformation(IInternalForceTranform source);
	}
}
