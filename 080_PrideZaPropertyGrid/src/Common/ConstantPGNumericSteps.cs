/*
 * Immutable pair of small and large increments for one unit symbol. The Unit string is also the
 * key a bundle uses to look the pair up.
 */
namespace PrideZa.PropertyGrid.Common
{
  public class ConstantPGNumericSteps<T> where T : struct
  {
    public ConstantPGNumericSteps(string unit, T smallStep, T largeStep)
    {
      Unit = unit;
      SmallStep = smallStep;
      LargeStep = largeStep;
    }

    public string Unit { get; }
    public T SmallStep { get; }
    public T LargeStep { get; }
  }
}
