namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Combination input by EN 1990, with its kind of combination and the bridge load rating.
	/// </summary>
	public interface ICombiInputEC : ICombiInput
	{
		TypeOfCombi_EC TypeCombiEC { get; set; }
		BridgeLoadRatingType BridgeLoadRatingType { get; set; }
		bool ExBridgeLoadRatingType { get; set; }
	}
}
