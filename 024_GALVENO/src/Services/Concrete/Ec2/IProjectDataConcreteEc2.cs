using System.Runtime.InteropServices;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.Ec2
{
	/// <summary>
	/// Concrete project data by EN 1992: the parts of the code used and the national annex.
	/// </summary>
	[Guid("f7163646-f2a2-4e33-89b1-02cba4dcd3d9")]
	public interface IProjectDataConcreteEc2 : IProjectDataConcrete
	{
		bool CodeEN1992_2 { get; set; }
		bool CodeEN1992_3 { get; set; }
		bool DesignReinforcement { get; set; }
		NationalAnnexCode AnnexCode { get; set; }
	}
}
