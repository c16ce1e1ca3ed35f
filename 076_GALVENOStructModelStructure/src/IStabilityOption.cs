using GALVENO.DataModel;
using GALVENO.ProjectData;

namespace GALVENO.Services.Stability
{
	/// <summary>
	/// The members of StabilityOption that its callers use through the interface.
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
