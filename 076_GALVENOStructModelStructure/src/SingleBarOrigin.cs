namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Where a single bar comes from; Empty() for a bar entered by hand.
	/// </summary>
	public class SingleBarOrigin
	{
		public static SingleBarOrigin Empty()
		{
			return new SingleBarOrigin();
		}
	}
}
