/*
 * Holds plain mesh data with no processing logic. Cell keeps three or four vertex indices plus an
 * id and a parent id. Vertice pairs an integer id with a point. TetraMeshData groups volume and
 * surface vertices and cells, an int-to-int cell map, and integer warning and error codes.
 * MeshDataCM2 holds an id, a priority, vertices keyed by int, and cells. Every value is stored and
 * read back through properties, so callers fill the objects and read the codes.
 */
#region using

using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

#endregion

namespace WelmeVan
{
  public class Cell
  {
    /// <summary>
    /// The constructor used fixes the length at three or four, and IsQuad and the indexer rely on
    /// that length.
    /// </summary>
    int[] vertices;
    /// <summary>
    /// ParentId starts at 0 until a caller sets it.
    /// </summary>
    int parentId = 0;
    ulong id;

    public Cell(int v1, int v2, int v3)
    {
      vertices = new int[3] { v1, v2, v3 };
    }

    public Cell(int v1, int v2, int v3, int v4)
    {
      vertices = new int[4] { v1, v2, v3, v4 };
    }

    public ulong Id
    {
      get { return this.id; }
      set { this.id = value; }
    }

    public int ParentId
    {
      get { return this.parentId; }
      set { this.parentId = value; }
    }

    /// <summary>
    /// An index outside the array returns -1 instead of throwing; for example, index 3 on a
    /// three-vertex cell gives -1, and so does any negative index.
    /// </summary>
    public int this[int index]
    {
      get
      {
        if (index >= 0 && index < vertices.Length)
          return vertices[index];

        return -1;
      }
    }

    public int[] Vertices
    {
      get
      {
        // Clone hands out a copy, so changing the returned array does not change the cell's own
        // indices.
        return (int[])vertices.Clone();
      }
    }

    public bool IsQuad
    {
      get
      {
        return vertices.Length == 4;
      }
    }
  }

  public class Vertice
  {
    int vertId; // id vertice v mekse c nejake jeho geometrii
    Point3D vertPoint;

    public Vertice(int id, Point3D point)
    {
      vertId = id;
      // A new Point3D is built from the argument instead of keeping the caller's object, and the
      // Point getter returns this stored instance.
      vertPoint = new Point3D(point);
    }
      
    /// <summary>
    /// ID
    /// </summary>
    public int ID
    {
      get { return vertId; }
    }

    public Point3D Point
    {
      get { return vertPoint; }
    }
  }

  public class TetraMeshData
  {
    #region fields

    IList<Vertice> vertices;           // pro 2d site x,y: index
    IList<Cell> cells;                 // eden objekt ctverec obsahuje 4 vrcholy, pri slevani 5 vrcholu (index)
    IList<Vertice> surfaceVertices;    // index
    IList<Cell> surfaceCells;          // trojuhelnik 3 indexy vrcholu
    /// <summary>
    /// This map is exposed through CellID_PartID; the parameterless constructor creates it empty,
    /// and the other constructor takes the caller's dictionary.
    /// </summary>
    IDictionary<int, int> cellID_partID;

    // warning codes
    int warningCodeIntersection = 0;          // warning code for monostable nodes: 3d R-C3D2-0001
    /// <summary>
    /// Every warning and error code starts at 0, and this class only stores it; callers assign and
    /// read the codes through the matching properties.
    /// </summary>
    int warningCodeRemesher = 0;              // warning code for narrow rings: 2d R-C2D2-0001"              
    int warningCodeTetramesher = 0;           // warning code for removed elements: 3d R-C3D4-0001"              
    int warningCodeBooleanOperation = 0;      // warning  for removed non intersections

    // error codes                                                        
    int errorCodeIntersection = 0;            // error code for intersections: 3d R-C3D2-0002
    int errorCodeRemesher = 0;                // error code for faild element division: 2d R-C2S4-0001                         
    int errorCodeTetramesher = 0;             // error code for mesher failue: 3d R-C3D4-0002                         
    int errorCodeBooleanOperation = 0;        // error code for mesher failue: 3d R-C3D4-0003
    #endregion

    #region constructors

    /// <summary>
    /// Only the surface lists and the map come from the caller, held by reference, so later changes
    /// through either side are shared; vertices and cells are not assigned here and stay null.
    /// </summary>
    public TetraMeshData(IList<Vertice> surfVertices,
                         IList<Cell> surfCells,
                         IDictionary<int, int> cellIDPartID)
    {

      surfaceVertices = surfVertices;
      surfaceCells = surfCells;
      cellID_partID = cellIDPartID;
    }

    /// <summary>
    /// Creates all five collections empty, so every list and the map can be added to right away.
    /// </summary>
    public TetraMeshData()
    {
      vertices = new List<Vertice>();
      surfaceVertices = new List<Vertice>();
      cells = new List<Cell>();
      surfaceCells = new List<Cell>();
      cellID_partID = new Dictionary<int, int>();
    }

    #endregion

    #region Properties

    public IList<Vertice> Vertices
    {
      get { return this.vertices; }
    }

    public IList<Vertice> SurfaceVertices
    {
      get { return this.surfaceVertices; }
    }

    public IList<Cell> Cells
    {
      get { return this.cells; }
    }

    public IList<Cell> SurfaceCells
    {
      get { return this.surfaceCells; }
    }

    public IDictionary<int, int> CellID_PartID
    {
      get { return this.cellID_partID; }
    }

    public int ErrorCodeIntersection
    {
      get { return (this.errorCodeIntersection); }
      set { this.errorCodeIntersection = value; }
    }
    public int ErrorCodeRemesher
    {
      get { return (this.errorCodeRemesher); }
      set { this.errorCodeRemesher = value; }
    }
    public int ErrorCodeTetramesher
    {
      get { return (this.errorCodeTetramesher); }
      set { this.errorCodeTetramesher = value; }
    }
    public int ErrorCodeBooleanOperation
    {
      get { return (this.errorCodeBooleanOperation); }
      set { this.errorCodeBooleanOperation = value; }
    }

    public int WarningCodeIntersection
    {
      get { return this.warningCodeIntersection; }
      set { this.warningCodeIntersection = value; }
    }
    public int WarningCodeRemesher
    {
      get { return this.warningCodeRemesher; }
      set { this.warningCodeRemesher = value; }
    }
    public int WarningCodeTetramesher
    {
      get { return this.warningCodeTetramesher; }
      set { this.warningCodeTetramesher = value; }
    }
    public int WarningCodeBooleanOperation
    {
      get { return this.warningCodeBooleanOperation; }
      set { this.warningCodeBooleanOperation = value; }
    }

    #endregion
  }

  public class MeshDataCM2
  {
    #region fields

    int id;
    int priority;
    /// <summary>
    /// Vertices are looked up by integer key, not by position, unlike the cell and surface lists
    /// above.
    /// </summary>
    Dictionary<int, Vertice> vertices;
    IList<Cell> cells;

    #endregion

    #region Properties

    public int Id
    {
      get { return this.id; }
      set { this.id = value; }
    }

    public int Priority
    {
      get { return this.priority; }
      set { this.priority = value; }
    }

    public Dictionary<int, Vertice> Vertices
    {
      get { return this.vertices; }
      set { this.vertices = value; }
    }

    public IList<Cell> Cells
    {
      get { return this.cells; }
      set { this.cells = value; }
    }

    #endregion

    /// <summary>
    /// Nothing is initialised here, so Vertices and Cells are null until a caller assigns them
    /// through their setters.
    /// </summary>
    public MeshDataCM2()
    {
    }
  }
}
