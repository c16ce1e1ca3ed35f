/*
 * Holds a property's section and display name for the tree service.
 */
namespace PrideZa.SharedSettings.UI
{
	public class TreeProperty
	{
		public string SectionName { get; set; }
		public string DisplayName { get; set; }
	}
}
