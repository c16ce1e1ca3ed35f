/*
 * Property-list entry that PropListTemplateSelector maps to its object template.
 */
namespace GALVENO.UI.Common
{

	public class PropListObjectItem : PropListItemBase
	{
		
	}
}
