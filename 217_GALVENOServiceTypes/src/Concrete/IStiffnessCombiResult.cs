namespace GALVENO.ServiceTypes.Concrete
{
	/// <summary>
	/// Stiffness result of one combination; no file reads any of its values.
	/// </summary>
	public interface IStiffnessCombiResult
	{
	}
}
