namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// One item of a combination input: a load case or another combination, with its coefficient.
	/// </summary>
	public interface ICombiItem
	{
		CombiItemType CombiItemTypeData { get; set; }
		ILoadCase LoadCase { get; set; }
		ICombiInput Combination { get; set; }
		double Coeff { get; set; }
	}
}
