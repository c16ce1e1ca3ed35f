/*
 * Plain property-list entry; TextBlockForPropListItem binds only to this type.
 */
namespace GALVENO.UI.Common
{

    public class PropListItem : PropListItemBase
	{

    }
}
