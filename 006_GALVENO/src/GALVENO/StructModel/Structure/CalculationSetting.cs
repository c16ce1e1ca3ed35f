/*
 * Holds calculation options; buckling analysis starts switched off.
 */
namespace GALVENO.StructModel.Structure
{
  public class CalculationSetting
  {
    public CalculationSetting()
    {
      BucklingAnalysis = false;
    }

    public bool BucklingAnalysis { get; set; }
  }
}
