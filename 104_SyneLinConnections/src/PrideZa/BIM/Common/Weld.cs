/*
 * Records a weld between two items under a parent; neither welded item is checked for null.
 */
namespace PrideZa.BIM.Common
{
	public class Weld : Item
	{
		public Weld(object parent, Item firstWeldedItem, Item secondWeldedItem)
			: base(parent)
		{
			this.FirstItem = firstWeldedItem;
			this.SecondItem = secondWeldedItem;
		}

		public Item FirstItem { get; }

		public Item SecondItem { get; }
	}
}
