/*
 * End bar placement options; InEnds comes first, so it is the default.
 */
namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public enum EndBarPosition { InEnds, HalfDistance, FullDistance, BarsCover }
}
