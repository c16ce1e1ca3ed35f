namespace GALVENO.DataModel
{
	/// <summary>
	/// An item that gives a copy of itself: its own values, with the objects it refers to copied
	/// where the item says so.
	/// </summary>
	public interface ICopyable
	{
		object GetShallowCopy();
	}
}
