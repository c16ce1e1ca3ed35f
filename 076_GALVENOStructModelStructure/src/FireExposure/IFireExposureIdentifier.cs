namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// Identifies an item (a design member ...) a fire exposure setting applies to.
	/// </summary>
	public interface IFireExposureIdentifier
	{
	}
}
