/*
 * Checks bit containment: part is a subset when OR-ing it into entire leaves entire unchanged,
 * e.g. 0b01 within 0b11.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  public static class ExposureClasses_Table_7_1Helper
  {
    public static bool IsSubset(ExposureClasses_Table_7_1 part, ExposureClasses_Table_7_1 entire)
    {
      return (part | entire) == entire;
    }

    public static bool IsSubset(ExposureClasses_Table_7_1 part, int entire)
    {
      return ((int)part | entire) == entire;
    }
  }
}
