/*
 * Holds one support-center filter as a type plus a name, with a direct URL set only for specific
 * tags. The subclasses only fix the type, and SupportCenterUrlProvider groups tags by Type to
 * choose the URL shape. All properties have public setters, so changing a shared instance changes
 * it for every holder.
 */
using System.Collections.Generic;

namespace PrideZa.SupportCenterConnector
{
    public class SupportCenterTag
    {
        public string Name { get; set; }
        public SupportCenterTagType Type { get; set; }
        public string SpecificUrl { get; set; }

        // For serialization purpose only.
        public SupportCenterTag()
        {
        }
        
        public SupportCenterTag(string tagName, SupportCenterTagType supportCenterTagTypeEnum)
        {
            Name = tagName;
            Type = supportCenterTagTypeEnum;
        }

        public SupportCenterTag(string tagName, SupportCenterTagType supportCenterTagTypeEnum, string specificUrl)
        {
            Name = tagName;
            Type = supportCenterTagTypeEnum;
            SpecificUrl = specificUrl;
        }

        public override string ToString()
        {
            // Gives "Type:Name"; for example, the Steel product tag prints "ProductFilter:steel".
            return string.Format("{0}:{1}", Type, Name);
        }

        public static string FormatForLogging(List<SupportCenterTag> tags)
        {
            // A null list logs as an empty string. Otherwise each tag's ToString is joined with
            // commas, e.g. "ProductFilter:steel, Label:beam".
            if (tags == null)
            {
                return string.Empty;
            }

            return string.Join(", ", tags);
        }
    }
}
