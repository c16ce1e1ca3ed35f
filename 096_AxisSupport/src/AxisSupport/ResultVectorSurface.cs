/*
 * Holds eight float values per entry; ResultsFromAxis.WriteResultsElement2D packs them into one
 * float array in field order Nx, Ny, Nxy, Mx, My, Mxy, Vxz, Vyz.
 */
namespace AxisSupport {
 using AnalysisModel;
 using ElroLia;
 using SyneLin.MPRL;
 using StructuralModelTools;
 using System.Xml.Serialization;
 using GALVENO.Services.NonConformity;
 using Media = System.Windows.Media;

 using GALVENO.DataModel;
 using GALVENO.Geometry3D;
 using GALVENO.StructModel;
 using GALVENO.StructModel.Loading;
 using GALVENO.StructModel.Structure;

 public class ResultVectorSurface
 {
  // Fields

  public float sfvNx;

  public float sfvNy;

  public float sfvNxy;

  public float sfvMx;

  public float sfvMy;

  public float sfvMxy;

  public float sfvVxz;

  public float sfvVyz;
 }
}
