using System;
using GALVENO.Common;

namespace GALVENO.Services.Concrete.IntDiagram
{
  /// <summary>
  /// One point of an interaction diagram: the internal forces of the section (N as Fx, My, Mz)
  /// and the plane of deformation they belong to.
  /// </summary>
  public struct DiagramPoint
  {
    public ForceComponents Forces;
    public PlaneDeformation Deformation;

    public DiagramPoint(InternalForce intForce, PlaneDeformation planeDef)
    {
      Forces = new ForceComponents { Fx = intForce.N, My = intForce.My, Mz = intForce.Mz };
      Deformation = planeDef;
    }

    /// <summary>
    /// True when no force component of the point is larger than eps in size (the point lies at
    /// the origin of the diagram within eps).
    /// </summary>
    public bool IsSmallerOrEqual(double eps)
    {
      return Math.Abs(Forces.Fx) <= eps && Math.Abs(Forces.My) <= eps && Math.Abs(Forces.Mz) <= eps;
    }

    /// <summary>
    /// Forces of a diagram point: the axial force and the two bending moments.
    /// </summary>
    public struct ForceComponents
    {
      public double Fx;
      public double My;
      public double Mz;
    }
  }
}
