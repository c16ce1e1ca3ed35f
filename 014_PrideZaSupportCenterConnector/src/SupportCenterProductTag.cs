/*
 * Tag with its type fixed to ProductFilter; ConvertTagsToUrl emits its name as product=<name>.
 */
namespace PrideZa.SupportCenterConnector
{
    public class SupportCenterProductTag : SupportCenterTag
    {
        public SupportCenterProductTag(string productName) : base(productName, SupportCenterTagType.ProductFilter)
        {
        }
    }
}
