using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load group of the structural model: the load cases of one action, with the partial
	/// factors and the combination coefficients used when they are combined.
	/// </summary>
	[Guid("3a0d4c7e-d3db-431f-9027-9153985b4f22")]
	public interface ILoadGroup : IModelItem
	{
		LoadGroupType GroupType { get; set; }
		Relation Relation { get; set; }
		double GammaQ { get; set; }
		double GammaGSup { get; set; }
		double GammaGInf { get; set; }
		double Dzeta { get; set; }
		LoadGroupBridgeType SpecialTypeForBridge { get; set; }
		bool IsLoadGroupTraffic { get; set; }
		IUserTypeOfBridge UserTypeOfBridge { get; set; }
		void CopyTo(ILoadGroup to);
	}
}
