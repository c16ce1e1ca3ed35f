/*
 * Tag with its type fixed to Category; the given name becomes the category value.
 */
namespace PrideZa.SupportCenterConnector
{
    public class SupportCenterCategoryTag : SupportCenterTag
    {
        public SupportCenterCategoryTag(string productName) : base(productName, SupportCenterTagType.Category)
        {
        }
    }
}
