/*
 * The kinds of tag; the provider sends each kind into a different URL shape.
 */
namespace PrideZa.SupportCenterConnector
{
    public enum SupportCenterTagType
    {
        ProductFilter,
        Label,
        Category,
        Search,
        Specific
    }
}
