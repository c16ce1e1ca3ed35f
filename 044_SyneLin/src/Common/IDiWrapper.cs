namespace SyneLin.Common
{
	/// <summary>
	/// A client's editable wrapper of one data item of its service: a copy of the item it wraps
	/// serves as the pattern of a new item.
	/// </summary>
	public interface IDiWrapper
	{
		/// <summary>
		/// A copy of the wrapped item; changing it leaves the wrapped item as it is.
		/// </summary>
		object CloneSource();
	}
}
