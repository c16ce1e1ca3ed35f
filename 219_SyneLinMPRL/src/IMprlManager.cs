namespace SyneLin.MPRL
{
	/// <summary>
	/// Manager of the material and product range library (MPRL) a project takes its materials and
	/// cross-sections from.
	/// </summary>
	public interface IMprlManager
	{
	}
}
