using GALVENO.DataModel;
using SyneLin.OpenModel.Loading;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of CombiInputEC that its callers use through the interface.
	/// </summary>
	public interface ICombiInputEC
	{
		TypeOfCombi_EC TypeCombiEC { get; set; }
		BridgeLoadRatingType BridgeLoadRatingType { get; set; }
		bool ExBridgeLoadRatingType { get; set; }
		string Name { get; set; }
		List<CombiItem> Items { get; set; }
		int Id { get; set; }
	}
}
