/*
 * Ties a one-dimensional element to a reinforced section over the span from Begin to End; all four
 * values are set once by the constructor and exposed only through read-only properties.
 */
namespace GALVENO.Services.Common {
  public class ElementReinforcedSection {
    private GALVENO.StructModel.Structure.IElement1D element;
    private double begin;
    private double end;
    private GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection;

    /// <summary>
    /// Arguments are stored as given, with no checks, so null values or a Begin greater than End
    /// pass through unchanged.
    /// </summary>
    public ElementReinforcedSection(GALVENO.StructModel.Structure.IElement1D element, double begin, double end, GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection) {
      this.element = element;
      this.begin = begin;
      this.end = end;
      this.reinfSection = reinfSection;
    }

    public GALVENO.StructModel.Structure.IElement1D Element => element;
    public double Begin => begin;
    public double End => end;
    public GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection ReinfSection => reinfSection;
  }
}
