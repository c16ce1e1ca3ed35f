namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Bridge load rating class of an EC combination input.
	/// </summary>
	public enum BridgeLoadRatingType
	{
		X,
	}
}
