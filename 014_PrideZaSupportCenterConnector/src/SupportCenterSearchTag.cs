/*
 * Tag of Search type whose name holds the full-text query text rather than a fixed label.
 */
namespace PrideZa.SupportCenterConnector
{
    public class SupportCenterSearchTag : SupportCenterTag
    {
        public SupportCenterSearchTag(string fullTextSearchQuery) : base(fullTextSearchQuery, SupportCenterTagType.Search)
        {
        }
    }
}
