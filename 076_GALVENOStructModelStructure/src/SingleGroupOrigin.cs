namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Where a group of bars comes from; Empty() for a group entered by hand.
	/// </summary>
	public class SingleGroupOrigin
	{
		public static SingleGroupOrigin Empty()
		{
			return new SingleGroupOrigin();
		}
	}
}
