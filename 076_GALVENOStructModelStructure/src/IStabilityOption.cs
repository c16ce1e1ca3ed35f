using GALVENO.DataModel;
using GALVENO.ProjectData;

namespace GALVENO.Services.Stability
{
	/// <summary>
	/// Information for carrying out stability anyasis
	/// </summary>
	public interface IStabilityOption
	{
		LoadingIfluence LoadInfluence { get; set; }
		bool Use6323ForLTB { get; set; }
		bool Use633IfNecessary { get; set; }
		bool IgnoreMzFor634 { get; set; }
		bool ExecuteSlendernessCheck { get; }
		double SlendernessLimit { get; }
	}
}
