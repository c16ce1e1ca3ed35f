using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Extension of rebar. Rebar can be extended to the values specified (in middle or extreme
	/// support) or to the position along member (in spans). Extension value can be specified as
	/// absolute or relative value.
	/// </summary>
	[Guid("05fc17d9-0d24-4ac1-a4da-cb67c417b5d1")]
	public interface IRebarExtension : IModelItem
	{
		bool Relative { get; set; }
		double Extension { get; set; }
		IRebarExtension DeepClone();
	}
}
