/*
 * Turns a tag list into one support-center address by picking a URL shape in priority order. The
 * order is a specific tag's own page, then full-text search with product filters, then all
 * resources filtered by product, then filtered by label, else the unfiltered listing. Each tag
 * kind is selected with a lazy Where, so the list is scanned again on every Any or Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.SupportCenterConnector.Exceptions;

namespace PrideZa.SupportCenterConnector
{
    public class SupportCenterUrlProvider : ISupportCenterUrlProvider
    {
        #region Constants

        // Base URL
        private static readonly string BaseUrl = "https://www.supportportal.example/";

        // To get all resources, we use /support-center-all/all
        private static readonly string BaseUrlForAll = BaseUrl + "support-center-all/all?";

        // To get results for a full-text search, we use /support-center/search?q=
        private static readonly string BaseUrlForSearchText = BaseUrl + "support-center/search?q=";

        // For for label searches, we need to use /support-center-all/all because we want to show also other categories than Knowledge Base Articles
        private static readonly string BaseUrlForLabelSearch = BaseUrl + "support-center-all/all?";


        #endregion

        #region Public methods

        /// <summary>
        /// An empty list yields the unfiltered listing, and a null list throws from Where.
        /// </summary>
        public string ConvertTagsToUrl(UrlConversionMode urlConversionMode, List<SupportCenterTag> tags, string exceptionType, string exceptionMessage)
        {
            var productTags = tags.Where(x => x.Type == SupportCenterTagType.ProductFilter);
            var categoryTags = tags.Where(x => x.Type == SupportCenterTagType.Category);
            var labelTags = tags.Where(x => x.Type == SupportCenterTagType.Label);
            var searchTags = tags.Where(x => x.Type == SupportCenterTagType.Search);
            var specificTags = tags.Where(x => x.Type == SupportCenterTagType.Specific);
            
            if (specificTags.Any())
            {                
                // Two or more specific tags throw here, whatever the mode.
                if (specificTags.Count() != 1)
                {
                    throw new SpecificTagIsNotValidException("There should at maximul only one Specific tags");
                }

                // use specific URL only if exists and if urlConversionMode is Cloud or if no othe page based tags are used.
                if (!(productTags.Any() || categoryTags.Any() || labelTags.Any() || searchTags.Any()) || urlConversionMode == UrlConversionMode.Cloud)
                {
                    // The URL comes from the registry entry with the same name, not from the tag
                    // that was passed in.
                    return SupportCenterTags.GetSpecificTagByName(specificTags.First().Name).SpecificUrl;
                }
            }

            // Product or search tags take precedence, and any label tags are dropped on this path.
            if (productTags.Any() || searchTags.Any())
            {
                var productAndCategoryTagPart = string.Join("&",
                    productTags.Select(productTag => "product=" + productTag.Name));

                if (searchTags.Any())
                {
                    // Each query gets a leading %20, with its spaces and # encoded; e.g. "weld #1"
                    // becomes "%20weld%20%231". Other characters pass through as they are.
                    var searchTagPart = string.Concat(searchTags.Select(tag => "%20" + tag.Name.Replace(" ", "%20").Replace("#", "%23")));

                    // Adding Steel to that search gives search?q=%20weld%20%231&product=steel.
                    return BaseUrlForSearchText + searchTagPart + (string.IsNullOrEmpty(productAndCategoryTagPart) ? "" : "&" + productAndCategoryTagPart);
                }

                // With products only, e.g. steel and concrete, the result is
                // all?product=steel&product=concrete.
                return BaseUrlForAll + productAndCategoryTagPart;
            }

            if (labelTags.Any())
            {
                // Labels become repeated parameters, e.g. all?label=beam&label=eurocode.
                return BaseUrlForLabelSearch + string.Join("&",
                    labelTags.Select(labelTag => "label=" + labelTag.Name));
            }

            // Reached with no tags, with only category tags, or with a specific tag that lost to
            // category tags in Desktop mode.
            return BaseUrlForAll;
        }

        public string GetDefaultSupportCenterUrl()
        {
            return BaseUrlForAll;
        }
        #endregion

        #region Private methods
        public static string GetValueFromTagEnum(SupportCenterTag tag)
        {
            // Maps product, label and category tags to their query fragment. Search and specific
            // tags have no such form, so they throw TagIsNotValidException naming Type.
            switch (tag.Type)
            {
                case SupportCenterTagType.ProductFilter:
                    return "product=" + tag.Name;

                case SupportCenterTagType.Label:
                    return "label=" + tag.Name;

                case SupportCenterTagType.Category:
                    return "category=" + tag.Name;
                default:
                    throw new TagIsNotValidException($"Invalid tag type value '{tag.Type}'", "Type");
            }
        }
        #endregion
    }
}
