/*
 * Cross-section description of a member: shape, class, form code, segment counts and size. CssSize
 * starts as a new instance, which ToString relies on, because it reads Width and Height directly
 * and would throw if CssSize were set to null.
 */
namespace PrideZa.ConDesignProposer.Common
{
    public class CssData
	{
		public int ArcSegmentCount { get; set; }
        public CssClass CssClass { get; set; }
        public IntegralityType IntegralityType { get; set; }
        public string Label { get; set; }
        public int MainSegmentCount { get; set; }
        public Shape Shape { get; set; }
        public string Type { get; set; }
        public FormCode FormCode { get; set; }
		public CssSize CssSize { get; set; } = new CssSize();

		public override string ToString()
		{
			return $"integrality = {IntegralityType}, shape = {Shape}, cssclass = {CssClass}, formcode = {FormCode}, type = {Type}, label = {Label}" +
				$", size = {CssSize.Width}x{CssSize.Height}";
		}
	}

	public class CssSize
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
