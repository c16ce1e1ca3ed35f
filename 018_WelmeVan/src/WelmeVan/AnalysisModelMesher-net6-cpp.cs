/*
 * Wraps a native free-point-load object for 2D and for 3D finite element meshes, and builds lists
 * of 2D elements. Each AnalysisFreeLoad class keeps the caller's nodes and elements and builds its
 * mesh data when it is constructed. ResetAll then passes a component to the native object, and
 * ReleaseMem frees that object and the unmanaged arrays and clears their pointers. ArrayFemElem2D
 * appends quad and triangle elements with consecutive IDs and computes signed polygon areas by the
 * shoelace formula.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WelmeVan
{

/// <summary>
/// Class for detection of modified mat coefficients for the free point load
/// </summary>
public unsafe partial class AnalysisFreeLoad
{
	private int errNum;
	private IList<GALVENO.Geometry3D.IPoint3D> analysisNodes;
	private IList<AnalysisModel.IFemElement2D> analysisFemElement2D;
	/// <summary>
	/// Native object created during mesh setup and owned by this instance; ReleaseMem destroys it
	/// and then deletes it.
	/// </summary>
	private AnalysisFreeLoadUn* analysisFreeLoad;
	private IDictionary<int, int> nodeIndexes;
	/// <summary>
	/// Unmanaged buffer that ReleaseMem hands to free, so it must come from a matching allocator.
	/// </summary>
	private double* nodeCoords;
	private int* elemNumbers;

/// <summary>
/// public constructor
/// </summary>
/// <param name="analysisNodes">boundary nodes of the rectangle cell</param>
/// <param name="analysisFemElement2D">internal elements</param>
/// <param name="component">component</param>
	public AnalysisFreeLoad(
		IList<GALVENO.Geometry3D.IPoint3D> analysisNodes,
		IList<AnalysisModel.IFemElement2D> analysisFemElement2D,
		int component) {
        this.analysisNodes = analysisNodes;
        this.analysisFemElement2D = analysisFemElement2D;
        this.nodeIndexes = new Dictionary<int, int>();
		errNum = 0;
		analysisFreeLoad = null;
		elemNumbers = null;
		// Called last, so the node and element lists, the index map and the cleared pointers are
		// already set when mesh data is built.
		CreateMeshData(component);
	}

	/// <summary>
	/// The constructor sets this to 0 before building the mesh data.
	/// </summary>
	public int GetErrNum() { return errNum; }

/// <summary>
/// relese alocated memory
/// </summary>
	public void ReleaseMem() {
        // Each pointer is nulled after release, so calling ReleaseMem twice does nothing the
        // second time.
        AnalysisFreeLoadUn* nativeAnalysisFreeLoad = analysisFreeLoad;
        if (nativeAnalysisFreeLoad != null) {
            AnalysisFreeLoadUn* _native = nativeAnalysisFreeLoad;
            // The native object is destroyed before its memory is deleted, because destroying it
            // still uses that memory.
            Module1.DestroyFreeLoad(_native);
            Module1.delete((void*)_native, 1ul);
            analysisFreeLoad = null;
        }
        double* ptr = nodeCoords;
        if (ptr != null) {
			Module1.free((void*)ptr);
            nodeCoords = null;
        }
        int* ptr2 = elemNumbers;
        if (ptr2 != null) {
			Module1.free((void*)ptr2);
            elemNumbers = null;
        }
    }
/// <summary>
/// calculate matrix coefficients of elements
/// </summary>
/// <param name="component">component</param>
	public void ResetAll(int component) {
        // The native side counts components from 1, so component 0 is passed as 1.
        Module1.ResetFreeLoad(analysisFreeLoad, component + 1);
        // Keeps this object reachable until the native call returns, so its pointer field stays in
        // use for the whole call.
        GC.KeepAlive(this);
    }
}
}

namespace WelmeVan
{

/// <summary>
/// Class for detection of modified mat coefficients for the free point load
/// </summary>
public unsafe partial class AnalysisFreeLoad3D
{
	private int errNum;
	private IList<GALVENO.Geometry3D.IPoint3D> analysisNodes;
	private IList<AnalysisModel.IFemElement3D> analysisFemElement3D;
	/// <summary>
	/// Same ownership rules as the 2D class: created in mesh setup and released only by ReleaseMem.
	/// </summary>
	private AnalysisFreeLoad3DUn* analysisFreeLoad;
	private IDictionary<int, int> nodeIndexes;
	private double* nodeCoords;
	private int* elemNumbers;

/// <summary>
/// public constructor
/// </summary>
/// <param name="analysisNodes">boundary nodes of the rectangle cell</param>
/// <param name="analysisFemElement3D">internal elements</param>
/// <param name="component">component</param>
	public AnalysisFreeLoad3D(
		IList<GALVENO.Geometry3D.IPoint3D> analysisNodes,
		IList<AnalysisModel.IFemElement3D> analysisFemElement3D,
		int component) {
        this.analysisNodes = analysisNodes;
        this.analysisFemElement3D = analysisFemElement3D;
        this.nodeIndexes = new Dictionary<int, int>();
		errNum = 0;
		analysisFreeLoad = null;
		elemNumbers = null;
		CreateMeshData(component);
	}

	public int GetErrNum() { return errNum; }

/// <summary>
/// relese alocated memory
/// </summary>
	public void ReleaseMem() {
        AnalysisFreeLoad3DUn* nativeAnalysisFreeLoad = analysisFreeLoad;
        if (nativeAnalysisFreeLoad != null) {
            AnalysisFreeLoad3DUn* _native = nativeAnalysisFreeLoad;
            // Destroy comes before delete, as in the 2D class.
            Module1.DestroyFreeLoad3D(_native);
            Module1.delete((void*)_native, 1ul);
            analysisFreeLoad = null;
        }
        double* ptr = nodeCoords;
        if (ptr != null) {
			Module1.free((void*)ptr);
            nodeCoords = null;
        }
        int* ptr2 = elemNumbers;
        if (ptr2 != null) {
			Module1.free((void*)ptr2);
            elemNumbers = null;
        }
    }
/// <summary>
/// calculate matrix coefficients of elements
/// </summary>
/// <param name="component">component</param>
	public void ResetAll(int component) {
        // Uses the same component + 1 shift as the 2D ResetAll.
        Module1.ResetFreeLoad3D(analysisFreeLoad, component + 1);
        GC.KeepAlive(this);
    }
}
}

/// <summary>
/// Builds a list of 2D elements one at a time, giving each new element an ID one past the last
/// element's ID.
/// </summary>
internal class ArrayFemElem2D
{
	/// <summary>
	/// Left null by the constructor; the caller must assign it before Add3 or Add4, which read
	/// Count.
	/// </summary>
	public IList<AnalysisModel.IFemElement2D> Elements2D;

	public ArrayFemElem2D() {
	}


	public void Add4(int ideNode0, int ideNode1, int ideNode2, int ideNode3, double area) {
		int num = 1;
		int num2 = this.Elements2D.Count - 1;
		if (0 <= num2) {
			// For example, if the last element has ID 7 the new one gets 8; an empty list starts
			// at 1. IDs stay unique only while the last element holds the largest ID.
			num = (((AnalysisModel.IAnalysisElemBase)this.Elements2D[num2]).ID) + 1;
		}
		AnalysisModel.FemElement2D ptr = new AnalysisModel.FemElement2D();
		ptr.IdNode0 = ideNode0;
		ptr.IdNode1 = ideNode1;
		ptr.IdNode2 = ideNode2;
		ptr.IdNode3 = ideNode3;
		ptr.ID = num;
		ptr.IsQuad4 = true;
		ptr.Area = area;
		this.Elements2D.Add(ptr);
		GC.KeepAlive(this);
	}


	public void Add3(int ideNode0, int ideNode1, int ideNode2, double area) {
		int num = 1;
		int num2 = this.Elements2D.Count - 1;
		if (0 <= num2) {
			num = (((AnalysisModel.IAnalysisElemBase)this.Elements2D[num2]).ID) + 1;
		}
		AnalysisModel.FemElement2D ptr = new AnalysisModel.FemElement2D();
		ptr.IdNode0 = ideNode0;
		ptr.IdNode1 = ideNode1;
		ptr.IdNode2 = ideNode2;
		// A triangle has no fourth node, so IdNode3 is 0 and IsQuad4 is false.
		ptr.IdNode3 = 0;
		ptr.ID = num;
		ptr.IsQuad4 = false;
		ptr.Area = area;
		this.Elements2D.Add(ptr);
		GC.KeepAlive(this);
	}


	/// <summary>
	/// The bool is marshalled as one byte; outPoint is passed by reference so the geometry routine
	/// can set it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsAreaConvex(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, ref int outPoint) {
		bool result = GALVENO.GiCL2D.Funcs2D.IsAreaConvex(x1, y1, x2, y2, x3, y3, x4, y4, ref outPoint);
		GC.KeepAlive(this);
		return result;
	}


	public double Area4(double x0, double y0, double x1, double y1, double x2, double y2, double x3, double y3) {
		// Shoelace formula: a positive result means the points run counterclockwise. For the unit
		// square (0,0),(1,0),(1,1),(0,1) it gives (1 + 0 + 1 + 0) * 0.5 = 1.
		return ((((((y2 - y0) * x1) + ((y1 - y3) * x0)) + ((y3 - y1) * x2)) + ((y0 - y2) * x3)) * 0.5);
	}


	public double Area3(double x0, double y0, double x1, double y1, double x2, double y2) {
		// Signed shoelace area of a triangle. For (0,0),(1,0),(0,1) only x1*y2 = 1 is nonzero, so
		// the result is 0.5.
		return ((((x0 * y1) + (x1 * y2)) + (y0 * x2)) - (x0 * y2) - (y0 * x1) - (y1 * x2)) * 0.5;
	}
}
