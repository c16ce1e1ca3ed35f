/*
 * Markup extension that turns an IdeaToolTipPack, given as Source, into a new IdeaToolTip each
 * time the markup is evaluated.
 */
using System;
using System.Windows.Markup;

namespace GALVENO.UI.Common.Controls.Tooltip
{
    [MarkupExtensionReturnType(typeof(IdeaToolTip))]
    public class IdeaToolTipPackedExtension : MarkupExtension
    {
        public IdeaToolTipPack Source { get; set; }

        public IdeaToolTipPackedExtension()
        {
        }

        public IdeaToolTipPackedExtension(IdeaToolTipPack source)
        {
            Source = source;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With no Source the extension yields null, which leaves the target without a tooltip.
            return Source != null ? CreateTooltip(Source) : null;
        }

        /// <summary>
        /// Public, so code can build the same tooltip outside XAML. A null source throws here,
        /// because only ProvideValue checks for null.
        /// </summary>
        public static object CreateTooltip(IdeaToolTipPack source)
        {
            return new IdeaToolTip
            {
                Title = source.Title,
                Description = source.Description,
                Icon = source.Icon,
                IconStretch = source.IconStretch,
                Tags = source.Tags,
            };
        }
    }
}
