using GALVENO.DataModel;
using GALVENO.Services.Concrete.ServicePoint;

namespace SyneLin.Services.Concrete.ServiceOne
{
	/// <summary>
	/// The sections of a member that give its long-term and total stiffness extremes (StiffnessCombiExtreme).
	/// </summary>
	public interface IStiffnessCombiExtreme
	{
		ISingleCheckSection LongTermExtreme { get; set; }

		ISingleCheckSection TotalExtreme { get; set; }

		IModelItem Member { get; set; }
	}
}
