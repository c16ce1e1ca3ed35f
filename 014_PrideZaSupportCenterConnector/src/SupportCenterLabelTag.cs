/*
 * Tag with its type fixed to Label; ConvertTagsToUrl emits its name as label=<name>.
 */
namespace PrideZa.SupportCenterConnector
{
    public class SupportCenterLabelTag : SupportCenterTag
    {
        public SupportCenterLabelTag(string productName) : base(productName, SupportCenterTagType.Label)
        {
        }
    }
}
