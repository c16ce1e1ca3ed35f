/*
 * Data for one news entry; the tooltips hold the full title or summary only when those were
 * truncated.
 */
using System;

namespace SyneLin.Controls
{
    public class NewsViewModel
    {
        public Uri BaseUri { get; set; }
        public string Id { get; set; }
        public DateTime PublishDate { get; set; }
        public string Summary { get; set; }
        public string SummaryTooltip { get; set; }
        public string Title { get; set; }
        public string TitleTooltip { get; set; }
    }
}
