/*
 * Extends the I-section dimension interface with one settable boolean, mirrorY.
 */
namespace SyneLin.MprlModel.CrossSections
{
	public interface ICssDimensionTSection : ICssDimensionISection
	{
		bool mirrorY { get; set; }
	}
}
