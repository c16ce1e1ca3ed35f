/*
 * Writes binary result files beside the solver input, each named NameSolverInputFileNoExt plus an
 * extension. LoadResultsAll and LoadResults1D fill the element and segment maps if needed and
 * reset fourteen .rNN/.sNN files to a zero header. They then run the 1D force and deformation
 * loads in both variants, optionally the 2D forces, and write the .s99 load case list last. The
 * maps come from the constructor and are shared by every helper.
 */
namespace AxisSupport {
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using GALVENO.StructModel;
 using GALVENO.Geometry3D;
 using CI.StructuralModelEx;
 using GALVENO.BasicTypes;
 using CI.Loading;
 using CI.Material;
 using CI.Math;
 using SyneLin.MPRL;
 using SyneLin.MprlService;
 using AnalysisModel;
 using StructuralModelTools;
 using ElroLia;
 using System.Xml.Serialization;
 using System.IO;
 using GALVENO.Services.NonConformity;
 using Media = System.Windows.Media;

 using GALVENO.DataModel;
 using CI.Diagnostics;
 using CI.StructuralElements;
 using GALVENO.StructModel.CrossSectionTypes;
 using CrossSectionTypes = GALVENO.StructModel.CrossSectionTypes;
 using GALVENO.StructModel.Loading;
 using GALVENO.StructModel.Structure;

 public partial class ResultsFromAxis{

  private unsafe ElroLia.IElroLiaModel* axisModel;

  private GALVENO.StructModel.IStructuralModel structuralModel;

  private static double MinElementLength=0.000010;

  private IAnalysisModel analysisModel;

  /// <summary>
  /// Keyed by axis line; GetFemElement1D and GetStmElement1D use only the first element of each
  /// list, and InitializeMaps rebuilds the map when it is null or empty.
  /// </summary>
  private IDictionary<int, IList<IElement1D>> mapElem1D;

  private IDictionary<int, IFemElement2D> mapFemElems2D;

  private IDictionary<int, ISegment3D> mapSegments;

  private IDictionary<int, int> mapNelCases;

  private IDictionary<int, int> mapNelCombi;

  private IList<int> mapLoadCasesOmitted;

  // Methods
  private void CreateResFile(String ext)
  {
   string path = this.analysisModel.NameSolverInputFileNoExt + ext;
   if (File.Exists(path))
   {
    File.Delete(path);
   }
   BinaryWriter writer = null;
   try
   {
    writer = new BinaryWriter(File.Open(path, FileMode.Create));
    // The file ends up holding exactly two zero Int64 values, 16 bytes in all.
    long resVectorSize = 0L;
    writer.Write(resVectorSize);
    writer.Write(resVectorSize);
   }
   finally
   {
    // If File.Open throws, writer is still null and nothing is closed; the exception propagates
    // after this block.
    if (writer != null)
    {
     writer.Close();
    }
   }
   // GC.KeepAlive(this) keeps this object reachable up to this point; most methods here end with
   // the same call.
   GC.KeepAlive(this);
  }

  private void FillAllResFiles()
  {
   // Seven pairs are reset, for 01 to 05, 07 and 08; no 06 pair is created here.
   this.CreateResFile(".r01");
   this.CreateResFile(".s01");
   this.CreateResFile(".r02");
   this.CreateResFile(".s02");
   this.CreateResFile(".r03");
   this.CreateResFile(".s03");
   this.CreateResFile(".r04");
   this.CreateResFile(".s04");
   this.CreateResFile(".r05");
   this.CreateResFile(".s05");
   this.CreateResFile(".r07");
   this.CreateResFile(".s07");
   this.CreateResFile(".r08");
   this.CreateResFile(".s08");
  }

  private void CreateResFile99()
  {
   string ext = ".s99";
   string path = this.analysisModel.NameSolverInputFileNoExt + ext;
   if (File.Exists(path))
   {
    File.Delete(path);
   }
   BinaryWriter s99Writer = null;
   try
   {
    s99Writer = new BinaryWriter(File.Open(path, FileMode.Create));
    // Layout: one Int64 count, then one Int64 Id per load case. The count includes nonlinear
    // cases, so three cases with Ids 1, 2 and 5 give a 32-byte file.
    IContainer<ILoadCase> loadcaseContainer = this.structuralModel.ContainerStorage.GetContainer<ILoadCase>();
    long num2 = (long) loadcaseContainer.GetElements().Count<ILoadCase>();
    s99Writer.Write(num2);
    foreach (ILoadCase case2 in loadcaseContainer)
    {
     long id = case2.Id;
     s99Writer.Write(id);
    }
   }
   finally
   {
    if (s99Writer != null)
    {
     s99Writer.Close();
    }
   }
   GC.KeepAlive(this);
  }

  /// <summary>
  /// Writes a 24-byte record of three Int64 values: ll, the number of positions and seekPosition;
  /// the position values themselves are not written.
  /// </summary>
  private void WriteIndexElement1D(int ll, IList<float> positions, int seekPosition, BinaryWriter fileS04Writer)
  {
   long count = (long) positions.Count;
   fileS04Writer.Write((long) ll);
   fileS04Writer.Write(count);
   fileS04Writer.Write((long) seekPosition);
   GC.KeepAlive(this);
  }

  private void InitIndexElement(int numFemElem, int numLc, BinaryWriter fileS04Writer)
  {
   fileS04Writer.Write((long) numFemElem);
   fileS04Writer.Write((long) numLc);
   GC.KeepAlive(this);
  }

  private int GetNumLoadCasesSm()
  {
   int count = this.structuralModel.ContainerStorage.GetContainer<ILoadCase>().GetElements().Count<ILoadCase>();
   GC.KeepAlive(this);
   return count;
  }

  /// <summary>
  /// Counts each load case whose LoadType is not eNonlinear; an empty container gives 0.
  /// </summary>
  private int GetNumLoadCasesLinear()
  {
   int num = 0;
   foreach (ILoadCase item in  this.structuralModel.ContainerStorage.GetContainer<ILoadCase>())
   {
    if ((item.LoadType != LoadCaseType.eNonlinear) )
    {
     num++;
    }
   }
   GC.KeepAlive(this);
   return num;
  }

  /// <summary>
  /// Returns the ID of the first FEM element mapped from the first structural element on the axis
  /// line, or -1 when the list is empty or the mapping is missing or empty. axisLine must be a key
  /// of mapElem1D because the indexer is used.
  /// </summary>
  private int GetFemElement1D(int axisLine, IAnalysisModel analysisModel)
  {
   IList<IFemElement1D> list = null;
   IList<IElement1D> elements = this.mapElem1D[axisLine];
   if (elements.Count > 0)
   {
    IElement1D key = elements[0];
    list = null;
    if (analysisModel.MapStructuralElem1D.TryGetValue(key.Id, out list) && (list.Count > 0))
    {
     int iD = list[0].ID;
     GC.KeepAlive(this);
     return iD;
    }
   }
   GC.KeepAlive(this);
   return -1;
  }

  /// <summary>
  /// Unlike CreateResFile, the writer is returned open and the caller must close it.
  /// </summary>
  private BinaryWriter CreateResFileEmpy(String ext)
  {
   String path = this.analysisModel.NameSolverInputFileNoExt + ext;
   if (File.Exists(path))
   {
    File.Delete(path);
   }
   BinaryWriter fileWriter = new BinaryWriter(File.Open(path, FileMode.Create));
   GC.KeepAlive(this);
   return fileWriter;
  }

  /// <summary>
  /// Appends one empty list per node, so a 4-node element adds 4 lists; entries already present are
  /// kept.
  /// </summary>
  private void CreateFemElemResultArray(IFemElement2D femElem, IList<IList<ResultVectorSurface>> femElemResultArray)
  {
   for (int i = femElem.NumberOfNodes; i > 0; i--)
   {
    List<ResultVectorSurface> item = new List<ResultVectorSurface>();
    femElemResultArray.Add(item);
   }
   GC.KeepAlive(this);
  }

  /// <summary>
  /// sizeArray must be at least 8 times the total entry count, or indexing throws
  /// IndexOutOfRangeException; unused slots are written as 0. Example: 4 node lists with one entry
  /// each fill 32 floats, written as 128 bytes.
  /// </summary>
  private void WriteResultsElement2D(IList<IList<ResultVectorSurface>> femElemResultArray, int sizeArray, BinaryWriter fileR05)
  {
   int index = 0;
   float[] numArray = new float[sizeArray];
   foreach (IList<ResultVectorSurface> list in femElemResultArray)
   {
    foreach (ResultVectorSurface surface in list)
    {
     numArray[index] = surface.sfvNx;
     index++;
     numArray[index] = surface.sfvNy;
     index++;
     numArray[index] = surface.sfvNxy;
     index++;
     numArray[index] = surface.sfvMx;
     index++;
     numArray[index] = surface.sfvMy;
     index++;
     numArray[index] = surface.sfvMxy;
     index++;
     numArray[index] = surface.sfvVxz;
     index++;
     numArray[index] = surface.sfvVyz;
     index++;
    }
   }
   for (int i = 0; i < numArray.Length; i++)
   {
    float item = numArray[i];
    fileR05.Write(item);
   }
   GC.KeepAlive(this);
  }

  /// <summary>
  /// Same 24-byte layout as WriteIndexElement1D, holding the element ID and its node count.
  /// </summary>
  private void WriteIndexElement2D(IFemElement2D femeElem, int seekPosition, BinaryWriter fileS05Writer)
  {
   long id = femeElem.ID;
   long count = (long) femeElem.NumberOfNodes;
   fileS05Writer.Write(id);
   fileS05Writer.Write(count);
   fileS05Writer.Write((long) seekPosition);
   GC.KeepAlive(this);
  }

  /// <summary>
  /// Transforms the (y, z) pair, then the (ry, rz) pair, and stores each result before o and okz
  /// are reused; only y is negated.
  /// </summary>
  private void AdaptLocalToPrinciple(ResultVectorBeam internalForceVectorBeam, IElement1D elem1D)
  {
   double o = 0;
   double okz = 0;
   double val = (double) internalForceVectorBeam.z;
   StructuralModelOperations.TransformToPrinciple((double) internalForceVectorBeam.y, val, ref o, ref okz, elem1D);
   internalForceVectorBeam.y = (float) -o;
   internalForceVectorBeam.z = (float) okz;
   double rz = (double) internalForceVectorBeam.rz;
   StructuralModelOperations.TransformToPrinciple((double) internalForceVectorBeam.ry, rz, ref o, ref okz, elem1D);
   internalForceVectorBeam.ry = (float) o;
   internalForceVectorBeam.rz = (float) okz;
   GC.KeepAlive(this);
  }

  /// <summary>
  /// Packs x, y, z and rx, ry, rz into two points, transforms both with the same element and
  /// relativePosition, and writes the components back.
  /// </summary>
  private void AdaptToLocal(ResultVectorBeam internalForceVectorBeam, IElement1D elem1D, double relativePosition)
  {
   double rz = (double) internalForceVectorBeam.rz;
   double ry = (double) internalForceVectorBeam.ry;
   IPoint3D oRz = new Point3D((double) internalForceVectorBeam.rx, ry, rz);
   double z = (double) internalForceVectorBeam.z;
   double y = (double) internalForceVectorBeam.y;
   Point3D pointAxis = new Point3D((double) internalForceVectorBeam.x, y, z);
   IPoint3D point = StructuralModelOperations.TransformRelativeToLocal(oRz, elem1D, relativePosition);
   IPoint3D point2 = StructuralModelOperations.TransformRelativeToLocal(pointAxis, elem1D, relativePosition);
   internalForceVectorBeam.x = (float) point2.X;
   internalForceVectorBeam.y = (float) point2.Y;
   internalForceVectorBeam.z = (float) point2.Z;
   internalForceVectorBeam.rx = (float) point.X;
   internalForceVectorBeam.ry = (float) point.Y;
   internalForceVectorBeam.rz = (float) point.Z;
   GC.KeepAlive(this);
  }

  /// <summary>
  /// Returns null when the axis line's list is empty; axisLine must be a key of mapElem1D.
  /// </summary>
  private IElement1D GetStmElement1D(int axisLine)
  {
   IList<IElement1D> list = this.mapElem1D[axisLine];
   if (list.Count > 0)
   {
    IElement1D local = list[0];
    GC.KeepAlive(this);
    return local;
   }
   GC.KeepAlive(this);
   return null;
  }

  /// <summary>
  /// A map passed non-empty to the constructor is kept; a null or empty one is replaced by a new
  /// map, so a caller's empty dictionary is not filled. mapFemElems2D is not rebuilt.
  /// </summary>
  private void InitializeMaps()
  {
   if (mapElem1D == null)
   {
    mapElem1D = new Dictionary<int, IList<IElement1D>>();
   }
   if (mapElem1D.Count == 0)
   {
    mapElem1D = StructuralModelOperations.GetMapElements1D(structuralModel);
   }
   if (mapSegments == null)
   {
    mapSegments = new Dictionary<int, ISegment3D>();
   }
   if (mapSegments.Count == 0)
   {
    mapSegments = StructuralModelOperations.GetMapSegments(structuralModel);
   }
   GC.KeepAlive(this);
  }

  public unsafe ResultsFromAxis(ElroLia.IElroLiaModel* axisModel, GALVENO.StructModel.IStructuralModel structuralModel, IAnalysisModel analysisModel, IDictionary<int, IList<IElement1D>> mapElem1D, IDictionary<int, IFemElement2D> mapFemElems2D, IDictionary<int, ISegment3D> mapSegments, IDictionary<int, int> mapNelCases, IDictionary<int, int> mapNelCombi, IList<int> mapLoadCasesOmitted)
  {
   // References are stored as given and nothing is validated here.
   this.axisModel = axisModel;
   this.structuralModel = structuralModel;
   this.mapElem1D = mapElem1D;
   this.mapFemElems2D = mapFemElems2D;
   this.analysisModel = analysisModel;
   this.mapSegments = mapSegments;
   this.mapNelCases = mapNelCases;
   this.mapNelCombi = mapNelCombi;
   this.mapLoadCasesOmitted = mapLoadCasesOmitted;
  }

  public void LoadResultsAll(){
   // Maps are filled and every result file is reset to its 16-byte header before the load steps
   // run; .s99 is written last.
   this.InitializeMaps();
   this.FillAllResFiles();
   this.LoadInternalForces1D(LocalPrinciple.LOCAL);
   this.LoadInternalForces1D(LocalPrinciple.PRINCIPLE);
   this.LoadDeformation1D(GlobalLocal.GLOBAL);
   this.LoadDeformation1D(GlobalLocal.LOCAL);
   // 2D forces are loaded only when a 2D element map was supplied.
   if (mapFemElems2D != null) {
    this.LoadInternalForces2D();
   }
   this.CreateResFile99();
  }

  public void LoadResults1D() {
   // Same sequence as LoadResultsAll, without the 2D step.
   this.InitializeMaps();
   this.FillAllResFiles();
   this.LoadInternalForces1D(LocalPrinciple.LOCAL);
   this.LoadInternalForces1D(LocalPrinciple.PRINCIPLE);
   this.LoadDeformation1D(GlobalLocal.GLOBAL);
   this.LoadDeformation1D(GlobalLocal.LOCAL);
   this.CreateResFile99();
  }



 }
}
