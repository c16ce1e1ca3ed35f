namespace GALVENO.StructModel
{
	/// <summary>
	/// Factory of steel classes, handed to a structural model from outside (StructModelFED.SteelClassFactory).
	/// </summary>
	public interface ISteelClassFactory
	{
	}
}
