/*
 * Plain holder of tooltip settings. It can be kept in static members and later turned into an
 * IdeaToolTip by IdeaToolTipPackedExtension.CreateTooltip.
 */
using System.Collections.Generic;
using System.Windows.Media;
using PrideZa.SupportCenterConnector;

namespace GALVENO.UI.Common.Controls.Tooltip
{
    public class IdeaToolTipPack
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public ImageSource Icon { get; set; }

        public IEnumerable<SupportCenterTag> Tags { get; set; }

        public Stretch IconStretch { get; set; } = Stretch.Uniform;
    }
}
