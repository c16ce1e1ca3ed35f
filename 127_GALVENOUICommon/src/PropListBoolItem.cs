namespace GALVENO.UI.Common
{
	/// <summary>
	/// PropListBoolItem Class. Represents the Item consists of the CheckBox.
	/// </summary>
	public class PropListBoolItem : PropListItemBase
	{
		// Methods

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PropListBoolItem()
		{
		}
	}
}
