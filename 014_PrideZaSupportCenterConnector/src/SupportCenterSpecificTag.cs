/*
 * Specific-type tag that pairs a name with a direct page URL, which is used in place of filtering.
 */
namespace PrideZa.SupportCenterConnector
{
    public class SupportCenterSpecificTag : SupportCenterTag
    {
        public SupportCenterSpecificTag(string tagName, string specificUrl) : base(tagName, SupportCenterTagType.Specific, specificUrl)
        {
        }
    }
}
