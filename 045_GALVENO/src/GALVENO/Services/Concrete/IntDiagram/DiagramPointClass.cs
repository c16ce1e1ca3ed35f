/*
 * Wraps a DiagramPoint in a class instance, built empty, from an existing point, or from an
 * internal force paired with a plane deformation.
 */
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Services.Concrete.ConcreteTranslator;

namespace GALVENO.Services.Concrete.IntDiagram
{
  public class DiagramPointClass
  {
    public DiagramPoint DiagramPoint;

    internal DiagramPointClass()
    {
      DiagramPoint = new DiagramPoint();
    }
    internal DiagramPointClass(ref DiagramPoint diagramPoint)
    {
      DiagramPoint = diagramPoint;
    }
    internal DiagramPointClass(InternalForce intForce, PlaneDeformation planeDef)
    {
      DiagramPoint = new DiagramPoint(intForce, planeDef);
    }

    /// <summary>
    /// Returns the point's IsSmallerOrEqual result for eps as the outcome, so the result depends
    /// only on that comparison.
    /// </summary>
    internal bool ApplyScale(double eps)
    {
      return DiagramPoint.IsSmallerOrEqual(eps);
    }
  }
}
