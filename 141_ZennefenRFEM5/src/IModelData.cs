using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
	#region Interface IModelData
	/// <summary>
	/// Service interface for accessing application.
	/// </summary>
	/// <remarks>
	/// Interface to get model database by <see cref="RFEMApplication.GetActiveModel"/> or to get object which represent model data.
	/// </remarks>
	/// <seealso cref="RFEMApplication.GetActiveModel"/>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("FA497B7C-D217-477F-AF54-DFB262251DEB")]
	public interface IModelData
	{
		//------------------------------------------------------------------
		// GENERAL
		//------------------------------------------------------------------

		/// <summary>
		/// Gets model type.
		/// </summary>
		/// <returns>Model type</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		ModelType GetType();

		/// <summary>
		/// Sets model type.
		/// </summary>
		/// <param name="Type">Model type</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetType([In] ModelType Type);

		/// <summary>
		/// Prepares model database for modification.
		/// </summary>
		/// <remarks>Function can be used when PrepareModification option was disabled.</remarks>
		/// <exception cref="ModelServiceException">ModelClosed</exception>
		/// <exception cref="ModelServiceException">Calculation</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void PrepareModification();

		/// <summary>
		/// Completes model modification using <see cref="PrepareModification"/> function.
		/// </summary>
		/// <param name="CheckDuplicity" default="true">Flag which determines whether duplicities will be checked when it completes modification</param>
		/// <exception cref="ModelServiceException">ModelClosed</exception>
		/// <exception cref="ModelServiceException">Duplicity</exception>
		/// <exception cref="ModelServiceException">DependencyVertexNotFound</exception>
		/// <exception cref="ModelServiceException">GuidNotFound</exception>
		/// <exception cref="ModelServiceException">NoNodesLinesSurfaces</exception>
		/// <exception cref="ModelServiceException">SolidDependsOnSelf</exception>
		/// <exception cref="ModelServiceException">MemberDependsOnSelf</exception>
		/// <exception cref="ModelServiceException">SettlementNotValidClass</exception>
		/// <exception cref="ModelServiceException">NodeOnBeam</exception>
		/// <exception cref="ModelServiceException">NodeDuplicity</exception>
		/// <exception cref="ModelServiceException">NotCompletelyConnected</exception>
		/// <exception cref="ModelServiceException">NotPlanar</exception>
		/// <exception cref="ModelServiceException">SolidShape</exception>
		/// <exception cref="ModelServiceException">EdgeIsNotPlanar</exception>
		/// <exception cref="ModelServiceException">LineDependsOnSelf</exception>
		/// <exception cref="ModelServiceException">MemberWrongPosition</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void FinishModification([In] bool CheckDuplicity = true);

		/// <summary>
		/// Cancels model database modification using <see cref="PrepareModification"/> function.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void CancelModification();

		/// <summary>
		/// Sets ignoring of kernel errors.
		/// </summary>
		/// <param name="Ignore">Flag which determines whether kernel errors will be ignored</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void IgnoreErrors([In] bool Ignore);

		/// <summary>
		/// Enables or disables selections.
		/// </summary>
		/// <param name="Enable">Flag which determines whether selections will be enabled</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void EnableSelections([In] bool Enable);

		/// <summary>
		/// Selects objects of set type.
		/// </summary>
		/// <param name="Type">Model objects type</param>
		/// <param name="List">Items which should be selected</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SelectObjects([In] ModelObjectType Type, [In, MarshalAs(UnmanagedType.BStr)] string List);

		/// <summary>
		/// Connects members with nodes.
		/// </summary>
		/// <param name="MemberList">Input member list</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void ConnectMembers([In, MarshalAs(UnmanagedType.BStr)] string MemberList);

		/// <summary>
		/// Connects lines with nodes.
		/// </summary>
		/// <param name="LineList">Input line list</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void ConnectLines([In, MarshalAs(UnmanagedType.BStr)] string LineList);

		/// <summary>
		/// Connects all lines, members, surfaces with nodes.
		/// </summary>
		/// <param name="LineList">Input line list</param>
		/// <param name="MemberList">Input member list</param>
		/// <param name="SurfaceList">Input surface list</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void ConnectAll([In, MarshalAs(UnmanagedType.BStr)] string LineList, [In, MarshalAs(UnmanagedType.BStr)] string MemberList, [In, MarshalAs(UnmanagedType.BStr)] string SurfaceList);

		/// <summary>
		/// Moves selected objects.
		/// </summary>
		/// <param name="Vector">Move vector</param>
		/// <exception cref="ModelServiceException">ItemNotSelected</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void MoveSelectedObjects([In] ref Point3D Vector);

		/// <summary>
		/// Copies selected objects.
		/// </summary>
		/// <param name="Copy">Manipulation copy description</param>
		/// <exception cref="ModelServiceException">ItemNotSelected</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void CopySelectedObjects([In] ref ManipulationCopy Copy);

		/// <summary>
		/// Rotates selected objects.
		/// </summary>
		/// <param name="Rotate">Manipulation rotate description</param>
		/// <exception cref="ModelServiceException">ItemNotSelected</exception>
		/// <exception cref="ModelServiceException">RotateNull</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void RotateSelectedObjects([In] ref ManipulationRotate Rotate);

		/// <summary>
		/// Mirrors selected objects.
		/// </summary>
		/// <param name="Mirror">Manipulation mirror description</param>
		/// <exception cref="ModelServiceException">ItemNotSelected</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void MirrorSelectedObjects([In] ref ManipulationMirror Mirror);

		/// <summary>
		/// Projects selected objects into given plane.
		/// </summary>
		/// <param name="Project">Manipulation project description</param>
		/// <exception cref="ModelServiceException">ItemNotSelected</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void ProjectSelectedObjects([In] ref ManipulationProject Project);

		/// <summary>
		/// Scales selected objects.
		/// </summary>
		/// <param name="Scale">Manipulation scale description</param>
		/// <exception cref="ModelServiceException">ItemNotSelected</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void ScaleSelectedObjects([In] ref ManipulationScale Scale);

		/// <summary>
		/// Skews selected objects.
		/// </summary>
		/// <param name="Shear">Manipulation shear description</param>
		/// <exception cref="ModelServiceException">ItemNotSelected</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void ShearSelectedObjects([In] ref ManipulationShear Shear);

		/// <summary>
		/// Gets last object number.
		/// </summary>
		/// <param name="Type">Model object type</param>
		/// <returns>Last object number</returns>
		/// <exception cref="ModelServiceException">TypeOfObjectCollection</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetLastObjectNo([In] ModelObjectType Type);

		/// <summary>
		/// Cleans model.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Clean();

		/// <summary>
		/// Deletes object of given type(s).
		/// </summary>
		/// <param name="Type">Model object type</param>
		/// <param name="List">List of items to be deleted</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void DeleteObjects([In] ModelObjectType Type, [In, MarshalAs(UnmanagedType.BStr)] string List);

		/// <summary>
		/// Sets user defined object ID for given object.
		/// </summary>
		/// <param name="Type">Model object type</param>
		/// <param name="No">Item number</param>
		/// <param name="At">Flag which defines item index in database</param>
		/// <param name="ID">User defined object ID</param>
		/// <exception cref="ModelServiceException">DuplicateUserDefinedObjectId</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetObjectID([In] ModelObjectType Type, [In] int No, [In] ItemAt At, [In, MarshalAs(UnmanagedType.BStr)] string ID);

		/// <summary>
		/// Checks plausibility of the model.
		/// </summary>
		/// <param name="Error">Information about the found error</param>
		/// <returns>Result of the plausibility check</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		bool PlausibilityCheck(out ErrorInfo Error);

		/// <summary>
		/// Gets identical nodes.
		/// </summary>
		/// <param name="Tolerance">Tolerance</param>
		/// <returns>List of identical nodes</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		string[] GetIdenticalNodes([In] double Tolerance);

		/// <summary>
		/// Corrects identical nodes.
		/// </summary>
		/// <param name="Correction">Correction type</param>
		/// <param name="Tolerance">Tolerance</param>
		/// <param name="Group">Group of identical nodes</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void CorrectIdenticalNodes([In] IdenticalObjectsCorrectionType Correction, [In] double Tolerance, [In, MarshalAs(UnmanagedType.BStr)] string Group);
		//------------------------------------------------------------------
		// MATERIAL AND CROSS-SECTION
		//------------------------------------------------------------------

		/// <summary>
		/// Gets material database.
		/// </summary>
		/// <returns>Model material database</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetMaterialDatabase();

		/// <summary>
		/// Gets cross-section database.
		/// </summary>
		/// <returns>Model cross-section database</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetCrossSectionDatabase();
		//------------------------------------------------------------------
		// MODEL OBJECT DATA ACCESS
		//------------------------------------------------------------------

		/// <summary>
		/// Gets node count.
		/// </summary>
		/// <returns>Node count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetNodeCount();

		/// <summary>
		/// Gets set of nodes.
		/// </summary>
		/// <param name="No">Node number</param>
		/// <param name="At">Item number</param>
		/// <returns>Node</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INode GetNode([In] int No, [In] ItemAt At);
				
		/// <summary>
		/// Gets set of nodes.
		/// </summary>
		/// <param name="Node">Node</param>
		/// <returns>Node external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INode SetNode([In] ref Node Node);

		/// <summary>
		/// Gets set of nodes.
		/// </summary>
		/// <returns>List of nodes</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Node[] GetNodes();

		/// <summary>
		/// Sets set of nodes.
		/// </summary>
		/// <param name="Nodes">List of nodes</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetNodes([In] ref Node[] Nodes);

		/// <summary>
		/// Gets line count.
		/// </summary>
		/// <returns>Line count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetLineCount();

		/// <summary>
		/// Gets set of lines.
		/// </summary>
		/// <param name="No">Line number</param>
		/// <param name="At">Item number</param>
		/// <returns>Line</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILine GetLine([In] int No, [In] ItemAt At);

		/// <summary>
		/// Gets set of lines.
		/// </summary>
		/// <param name="Line">Line</param>
		/// <returns>Line external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILine SetLine([In] ref Line Line);

		/// <summary>
		/// Gets set of lines.
		/// </summary>
		/// <returns>List of lines</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Line[] GetLines();

		/// <summary>
		/// Sets set of lines.
		/// </summary>
		/// <param name="Lines">List of lines</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetLines([In] ref Line[] Lines);

		/// <summary>
		/// Gets trajectory line count.
		/// </summary>
		/// <returns>Line count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetTrajectoryLineCount();

		/// <summary>
		/// Gets set of trajectory lines.
		/// </summary>
		/// <param name="No">Line number</param>
		/// <param name="At">Item number</param>
		/// <returns>Line</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrajectoryLine GetTrajectoryLine([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets trajectory line.
		/// </summary>
		/// <param name="Line">Line</param>
		/// <returns>Line external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrajectoryLine SetTrajectoryLine([In] ref TrajectoryLine Line);

		/// <summary>
		/// Gets set of trajectory lines.
		/// </summary>
		/// <returns>List of lines</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		TrajectoryLine[] GetTrajectoryLines();

		/// <summary>
		/// Sets set of trajectory lines.
		/// </summary>
		/// <param name="Lines">List of lines</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetTrajectoryLines([In] ref TrajectoryLine[] Lines);

		/// <summary>
		/// Gets line count.
		/// </summary>
		/// <returns>Line count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetLineOnSurfaceCount();

		/// <summary>
		/// Gets set of lines on surface.
		/// </summary>
		/// <param name="No">Line number</param>
		/// <param name="At">Item number</param>
		/// <returns>Line</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineOnSurface GetLineOnSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets line.
		/// </summary>
		/// <param name="Line">Line</param>
		/// <returns>Line external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineOnSurface SetLineOnSurface([In] ref LineOnSurface Line);

		/// <summary>
		/// Gets set of lines on surface.
		/// </summary>
		/// <returns>List of lines</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		LineOnSurface[] GetLinesOnSurface();

		/// <summary>
		/// Sets set of lines.
		/// </summary>
		/// <param name="Lines">List of lines on surface</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetLinesOnSurface([In] ref LineOnSurface[] Lines);

		/// <summary>
		/// Gets parabola count.
		/// </summary>
		/// <returns>Parabola count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetParabolaCount();

		/// <summary>
		/// Gets set of parabolas.
		/// </summary>
		/// <param name="No">Parabola number</param>
		/// <param name="At">Item number</param>
		/// <returns>Parabola</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IParabola GetParabola([In] int No, [In] ItemAt At);

		/// <summary>
		/// Gets set of parabolas.
		/// </summary>
		/// <param name="Line">Parabola</param>
		/// <returns>Parabola external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IParabola SetParabola([In] ref Parabola Line);

		/// <summary>
		/// Gets set of parabolas.
		/// </summary>
		/// <returns>List of parabolas</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Parabola[] GetParabolas();

		/// <summary>
		/// Sets set of parabolas.
		/// </summary>
		/// <param name="Lines">List of parabolas</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetParabolas([In] ref Parabola[] Lines);

		/// <summary>
		/// Gets NURBS spline count.
		/// </summary>
		/// <returns>NURBS spline count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetNurbSplineCount();

		/// <summary>
		/// Gets set of NURBS splines.
		/// </summary>
		/// <param name="No">NURBS spline number</param>
		/// <param name="At">Item number</param>
		/// <returns>NURBS spline</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INurbSpline GetNurbSpline([In] int No, [In] ItemAt At);

		/// <summary>
		/// Gets set of NURBS splines.
		/// </summary>
		/// <param name="Line">NURBS spline</param>
		/// <returns>NURBS spline external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INurbSpline SetNurbSpline([In] ref NurbSpline Line);

		/// <summary>
		/// Gets set of NURBS splines.
		/// </summary>
		/// <returns>List of NURBS splines</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		NurbSpline[] GetNurbSplines();

		/// <summary>
		/// Sets set of NURBS splines.
		/// </summary>
		/// <param name="Lines">List of NURBS splines</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetNurbSplines([In] ref NurbSpline[] Lines);

		/// <summary>
		/// Gets count of materials.
		/// </summary>
		/// <returns>Material count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMaterialCount();

		/// <summary>
		/// Gets material.
		/// </summary>
		/// <param name="No">Material number</param>
		/// <param name="At">Item number</param>
		/// <returns>Material external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMaterial GetMaterial([In] int No, [In] ItemAt At);
		
		/// <summary>
		/// Sets material.
		/// </summary>
		/// <param name="Material">Material</param>
		/// <returns>Material external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMaterial SetMaterial([In] ref Material Material);

		/// <summary>
		/// Gets set of materials.
		/// </summary>
		/// <returns>List of materials</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Material[] GetMaterials();

		/// <summary>
		/// Sets set of materials.
		/// </summary>
		/// <param name="Materials">List of materials</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetMaterials([In] ref Material[] Materials);

		/// <summary>
		/// Gets surface count.
		/// </summary>
		/// <returns>Surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetSurfaceCount();

		/// <summary>
		/// Gets set of surfaces.
		/// </summary>
		/// <param name="No">Surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurface GetSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">Surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurface SetSurface([In] ref Surface Surface);

		/// <summary>
		/// Gets set of surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Surface[] GetSurfaces();

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetSurfaces([In] ref Surface[] Surfaces);

		/// <summary>
		/// Gets plane surface count.
		/// </summary>
		/// <returns>Surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetPlaneSurfaceCount();

		/// <summary>
		/// Gets set of plane surfaces.
		/// </summary>
		/// <param name="No">Surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurface GetPlaneSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">Surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurface SetPlaneSurface([In] ref Surface Surface);

		/// <summary>
		/// Gets set of plane surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Surface[] GetPlaneSurfaces();

		/// <summary>
		/// Sets set of plane surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetPlaneSurfaces([In] ref Surface[] Surfaces);

		/// <summary>
		/// Gets quadrangle surface count.
		/// </summary>
		/// <returns>Surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetQuadrangleSurfaceCount();

		/// <summary>
		/// Gets set of quandrangle surfaces.
		/// </summary>
		/// <param name="No">Surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurface GetQuadrangleSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">Surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurface SetQuadrangleSurface([In] ref Surface Surface);

		/// <summary>
		/// Gets set of quandrangle surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Surface[] GetQuadrangleSurfaces();

		/// <summary>
		/// Sets set of quandrangle surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetQuadrangleSurfaces([In] ref Surface[] Surfaces);

		/// <summary>
		/// Gets b-spline surface count.
		/// </summary>
		/// <returns>B-spline Surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetBSplineSurfaceCount();

		/// <summary>
		/// Gets set of B-spline surfaces.
		/// </summary>
		/// <param name="No">Surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IBSplineSurface GetBSplineSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">Surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IBSplineSurface SetBSplineSurface([In] ref BSplineSurface Surface);

		/// <summary>
		/// Gets set of B-spline surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		BSplineSurface[] GetBSplineSurfaces();

		/// <summary>
		/// Sets set of B-spline surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetBSplineSurfaces([In] ref BSplineSurface[] Surfaces);

		/// <summary>
		/// Gets rotated surface count.
		/// </summary>
		/// <returns>Rotated surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetRotatedSurfaceCount();

		/// <summary>
		/// Gets set of rotated surfaces.
		/// </summary>
		/// <param name="No">Rotated surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRotatedSurface GetRotatedSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">Rotated surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRotatedSurface SetRotatedSurface([In] ref RotatedSurface Surface);

		/// <summary>
		/// Gets set of rotated surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		RotatedSurface[] GetRotatedSurfaces();

		/// <summary>
		/// Sets set of rotated surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetRotatedSurfaces([In] ref RotatedSurface[] Surfaces);

		/// <summary>
		/// Gets pipe surface count.
		/// </summary>
		/// <returns>Pipe surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetPipeSurfaceCount();

		/// <summary>
		/// Gets set of pipe surfaces.
		/// </summary>
		/// <param name="No">Pipe surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPipeSurface GetPipeSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">Pipe surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPipeSurface SetPipeSurface([In] ref PipeSurface Surface);

		/// <summary>
		/// Gets set of pipe surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		PipeSurface[] GetPipeSurfaces();

		/// <summary>
		/// Sets set of pipe surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetPipeSurfaces([In] ref PipeSurface[] Surfaces);

		/// <summary>
		/// Gets trajectory surface count.
		/// </summary>
		/// <returns>Trajectory surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetTrajectorySurfaceCount();

		/// <summary>
		/// Gets set of trajectory surfaces.
		/// </summary>
		/// <param name="No">Trajectory surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrajectorySurface GetTrajectorySurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">Trajectory surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrajectorySurface SetTrajectorySurface([In] ref TrajectorySurface Surface);

		/// <summary>
		/// Gets set of trajectory surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		TrajectorySurface[] GetTrajectorySurfaces();

		/// <summary>
		/// Sets set of trajectory surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetTrajectorySurfaces([In] ref TrajectorySurface[] Surfaces);

		/// <summary>
		/// Gets NURBS surface count.
		/// </summary>
		/// <returns>NURBS surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetNurbsSurfaceCount();

		/// <summary>
		/// Gets set of nurb surfaces.
		/// </summary>
		/// <param name="No">NURBS surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INurbsSurface GetNurbsSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of surfaces.
		/// </summary>
		/// <param name="Surface">NURBS surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INurbsSurface SetNurbsSurface([In] ref NurbsSurface Surface);

		/// <summary>
		/// Gets set of NURBS surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		NurbsSurface[] GetNurbsSurfaces();

		/// <summary>
		/// Sets set of NURBS surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetNurbsSurfaces([In] ref NurbsSurface[] Surfaces);

		/// <summary>
		/// Gets component surface count.
		/// </summary>
		/// <returns>Component surface count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetComponentSurfaceCount();

		/// <summary>
		/// Gets component surface.
		/// </summary>
		/// <param name="No">Component surface number</param>
		/// <param name="At">Item number</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IComponentSurface GetComponentSurface([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets component surface.
		/// </summary>
		/// <param name="Surface">ComponentSurface surface</param>
		/// <returns>Surface external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IComponentSurface SetComponentSurface([In] ref ComponentSurface Surface);

		/// <summary>
		/// Gets set of component surfaces.
		/// </summary>
		/// <returns>List of surfaces</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		ComponentSurface[] GetComponentSurfaces();

		/// <summary>
		/// Sets set of component surfaces.
		/// </summary>
		/// <param name="Surfaces">List of surfaces</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetComponentSurfaces([In] ref ComponentSurface[] Surfaces);

		/// <summary>
		/// Gets generic solid count.
		/// </summary>
		/// <returns>Solid count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetSolidCount();

		/// <summary>
		/// Gets generic solid.
		/// </summary>
		/// <param name="No">Solid number</param>
		/// <param name="At">Item number</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISolid GetSolid([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets solid.
		/// </summary>
		/// <param name="Solid">Solid</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISolid SetSolid([In] ref Solid Solid);

		/// <summary>
		/// Gets generic solids.
		/// </summary>
		/// <returns>List of solids</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Solid[] GetSolids();

		/// <summary>
		/// Sets generic solids.
		/// </summary>
		/// <param name="Solids">List of solids</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetSolids([In] ref Solid[] Solids);

		/// <summary>
		/// Gets material solid count.
		/// </summary>
		/// <returns>Material solid count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMaterialSolidCount();

		/// <summary>
		/// Gets material solids.
		/// </summary>
		/// <returns>List of solids</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Solid[] GetMaterialSolids();

		/// <summary>
		/// Gets gas solid count.
		/// </summary>
		/// <returns>Solid count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetGasSolidCount();

		/// <summary>
		/// Gets gas solid.
		/// </summary>
		/// <param name="No">Solid number</param>
		/// <param name="At">Item number</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IGasSolid GetGasSolid([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets solid.
		/// </summary>
		/// <param name="Solid">Solid</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IGasSolid SetGasSolid([In] ref GasSolid Solid);

		/// <summary>
		/// Gets gas solids.
		/// </summary>
		/// <returns>List of solids</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		GasSolid[] GetGasSolids();

		/// <summary>
		/// Sets gas solids.
		/// </summary>
		/// <param name="Solids">List of solids</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetGasSolids([In] ref GasSolid[] Solids);

		/// <summary>
		/// Gets contactsolid count.
		/// </summary>
		/// <returns>Solid count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetContactSolidCount();

		/// <summary>
		/// Gets contact solid.
		/// </summary>
		/// <param name="No">Solid number</param>
		/// <param name="At">Item number</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IContactSolid GetContactSolid([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets solid.
		/// </summary>
		/// <param name="Solid">Solid</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IContactSolid SetContactSolid([In] ref ContactSolid Solid);

		/// <summary>
		/// Gets contact solids.
		/// </summary>
		/// <returns>List of solids</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		ContactSolid[] GetContactSolids();

		/// <summary>
		/// Sets contact solids.
		/// </summary>
		/// <param name="Solids">List of solids</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetContactSolids([In] ref ContactSolid[] Solids);

		/// <summary>
		/// Gets null solid count.
		/// </summary>
		/// <returns>Solid count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetNullSolidCount();

		/// <summary>
		/// Gets null solids.
		/// </summary>
		/// <returns>List of solids</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Solid[] GetNullSolids();

		/// <summary>
		/// Gets compound solid count.
		/// </summary>
		/// <returns>Solid count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetCompoundSolidCount();

		/// <summary>
		/// Gets compound solid.
		/// </summary>
		/// <param name="No">Solid number</param>
		/// <param name="At">Item number</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICompoundSolid GetCompoundSolid([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets solid.
		/// </summary>
		/// <param name="Solid">Solid</param>
		/// <returns>Solid external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICompoundSolid SetCompoundSolid([In] ref CompoundSolid Solid);

		/// <summary>
		/// Gets compound solids.
		/// </summary>
		/// <returns>List of solids</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		CompoundSolid[] GetCompoundSolids();

		/// <summary>
		/// Sets compound solids.
		/// </summary>
		/// <param name="Solids">List of solids</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetCompoundSolids([In] ref CompoundSolid[] Solids);

		/// <summary>
		/// Gets opening count.
		/// </summary>
		/// <returns>Opening count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetOpeningCount();

		/// <summary>
		/// Gets set of openings.
		/// </summary>
		/// <param name="No">Opening number</param>
		/// <param name="At">Item number</param>
		/// <returns>Opening external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IOpening GetOpening([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of openings.
		/// </summary>
		/// <param name="Opening">Opening</param>
		/// <returns>Opening external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IOpening SetOpening([In] ref Opening Opening);

		/// <summary>
		/// Gets set of openings.
		/// </summary>
		/// <returns>List of openings</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Opening[] GetOpenings();

		/// <summary>
		/// Sets set of openings.
		/// </summary>
		/// <param name="Openings">List of openings</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetOpenings([In] ref Opening[] Openings);

		/// <summary>
		/// Gets nodal support count.
		/// </summary>
		/// <returns>Support count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetNodalSupportCount();

		/// <summary>
		/// Gets nodal support.
		/// </summary>
		/// <param name="No">Nodal support number</param>
		/// <param name="At">Item number</param>
		/// <returns>Support external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INodalSupport GetNodalSupport([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets nodal support
		/// </summary>
		/// <param name="Support">Nodal support</param>
		/// <returns>Support external service</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INodalSupport SetNodalSupport([In] ref NodalSupport Support);

		/// <summary>
		/// Gets all nodal supports.
		/// </summary>
		/// <returns>list of supports</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		NodalSupport[] GetNodalSupports();

		/// <summary>
		/// Sets all nodal supports.
		/// </summary>
		/// <param name="Supports">list of supports</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetNodalSupports([In] ref NodalSupport[] Supports);

		/// <summary>
		/// Gets line support count.
		/// </summary>
		/// <returns>Support count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetLineSupportCount();

		/// <summary>
		/// Gets line support.
		/// </summary>
		/// <param name="No">Line support number</param>
		/// <param name="At">Item number</param>
		/// <returns>Support external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineSupport GetLineSupport([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets line support
		/// </summary>
		/// <param name="Support">Line support</param>
		/// <returns>Support external service</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineSupport SetLineSupport([In] ref LineSupport Support);

		/// <summary>
		/// Gets all line supports.
		/// </summary>
		/// <returns>list of supports</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		LineSupport[] GetLineSupports();

		/// <summary>
		/// Sets all nodal supports.
		/// </summary>
		/// <param name="Supports">list of supports</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetLineSupports([In] ref LineSupport[] Supports);

		/// <summary>
		/// Gets surface support count.
		/// </summary>
		/// <returns>Support count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetSurfaceSupportCount();

		/// <summary>
		/// Gets surface support.
		/// </summary>
		/// <param name="No">Surface support number</param>
		/// <param name="At">Item number</param>
		/// <returns>Support external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurfaceSupport GetSurfaceSupport([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets surface support
		/// </summary>
		/// <param name="Support">Surface support</param>
		/// <returns>Support external service</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurfaceSupport SetSurfaceSupport([In] ref SurfaceSupport Support);

		/// <summary>
		/// Gets all surface supports.
		/// </summary>
		/// <returns>list of supports</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		SurfaceSupport[] GetSurfaceSupports();

		/// <summary>
		/// Sets all nodal supports.
		/// </summary>
		/// <param name="Supports">list of supports</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetSurfaceSupports([In] ref SurfaceSupport[] Supports);
		//------------------------------------------------------------------
		// LINEAR MODEL OBJECTS
		//------------------------------------------------------------------

		/// <summary>
		/// Gets line hinge count.
		/// </summary>
		/// <returns>Line hinge count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetLineHingeCount();

		/// <summary>
		/// Gets set of line hinges.
		/// </summary>
		/// <param name="No">Line hinge number</param>
		/// <param name="At">Item number</param>
		/// <returns>Line hinge external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineHinge GetLineHinge([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets hinge.
		/// </summary>
		/// <param name="Hinge">Hinge</param>
		/// <returns>Hinge external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineHinge SetLineHinge([In] ref LineHinge Hinge);

		/// <summary>
		/// Gets set of line hinges.
		/// </summary>
		/// <returns>List of line hinges</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		LineHinge[] GetLineHinges();

		/// <summary>
		/// Sets set of line hinges using specified array.
		/// </summary>
		/// <param name="Hinges">List of line hinges</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetLineHinges([In] ref LineHinge[] Hinges);

		/// <summary>
		/// Gets cross-section count.
		/// </summary>
		/// <returns>Cross-section count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetCrossSectionCount();

		/// <summary>
		/// Gets set of cross sections.
		/// </summary>
		/// <param name="No">Cross-section number</param>
		/// <param name="At">Item number</param>
		/// <returns>Cross-section external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICrossSection GetCrossSection([In] int No, [In] ItemAt At);
		
		/// <summary>
		/// Sets set of cross sections.
		/// </summary>
		/// <param name="CrossSection">Cross-section</param>
		/// <returns>Cross-section external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICrossSection SetCrossSection([In] ref CrossSection CrossSection);

		/// <summary>
		/// Gets set of cross sections.
		/// </summary>
		/// <returns>List of cross sections</returns> 
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		CrossSection[] GetCrossSections();

		/// <summary>
		/// Sets set of cross sections.
		/// </summary>
		/// <param name="CrossSections">List of cross sections</param> 
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetCrossSections([In] ref CrossSection[] CrossSections);

		/// <summary>
		/// Gets member hinge count.
		/// </summary>
		/// <returns>Member hinge count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMemberHingeCount();

		/// <summary>
		/// Gets set of member hinges.
		/// </summary>
		/// <param name="No">Member hinge number</param>
		/// <param name="At">Item number</param>
		/// <returns>Member hinge external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberHinge GetMemberHinge([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of member hinges.
		/// </summary>
		/// <param name="Hinge">Member hinge</param>
		/// <returns>Member hinge external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberHinge SetMemberHinge([In] ref MemberHinge Hinge);

		/// <summary>
		/// Gets set of member hinges.
		/// </summary>
		/// <returns>List of member hinges</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		MemberHinge[] GetMemberHinges();

		/// <summary>
		/// Sets set of member hinges using specified array.
		/// </summary>
		/// <param name="Hinges">List of member hinges</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetMemberHinges([In] ref MemberHinge[] Hinges);

		/// <summary>
		/// Gets member eccentricity count.
		/// </summary>
		/// <returns>Eccentricity count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMemberEccentricityCount();

		/// <summary>
		/// Gets set of member eccentricities.
		/// </summary>
		/// <param name="No">Member eccentricity number</param>
		/// <param name="At">Item number</param>
		/// <returns>Member eccentricity external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberEccentricity GetMemberEccentricity([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of member eccentricities.
		/// </summary>
		/// <param name="Eccentricity">Member eccentricity</param>
		/// <returns>Member eccentricity external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberEccentricity SetMemberEccentricity([In] ref MemberEccentricity Eccentricity);

		/// <summary>
		/// Gets member eccentricities.
		/// </summary>
		/// <returns>Member eccentricities</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		MemberEccentricity[] GetMemberEccentricities();

		/// <summary>
		/// Sets set of member eccentricities.
		/// </summary>
		/// <param name="Eccentricities">Member eccentricities</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetMemberEccentricities([In] ref MemberEccentricity[] Eccentricities);

		/// <summary>
		/// Gets member division count.
		/// </summary>
		/// <returns>Division count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMemberDivisionCount();

		/// <summary>
		/// Gets set of member divisions.
		/// </summary>
		/// <param name="No">Member division number</param>
		/// <param name="At">Item number</param>
		/// <returns>Member division external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberDivision GetMemberDivision([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of member divisions.
		/// </summary>
		/// <param name="Division">Member division</param>
		/// <returns>Member division external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberDivision SetMemberDivision([In] ref MemberDivision Division);

		/// <summary>
		/// Gets set of member divisions.
		/// </summary>
		/// <returns>List of member divisions</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		MemberDivision[] GetMemberDivisions();

		/// <summary>
		/// Sets set of member divisions using specified array.
		/// </summary>
		/// <param name="Divisions">List of member divisions</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetMemberDivisions([In] ref MemberDivision[] Divisions);

		/// <summary>
		/// Gets member count.
		/// </summary>
		/// <returns>Member count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMemberCount();

		/// <summary>
		/// Gets set of members.
		/// </summary>
		/// <param name="No">Member number</param>
		/// <param name="At">Item number</param>
		/// <returns>Member external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMember GetMember([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets member.
		/// </summary>
		/// <param name="Member">Member</param>
		/// <returns>Member external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMember SetMember([In] ref Member Member);

		/// <summary>
		/// Gets set of members.
		/// </summary>
		/// <returns>List of members</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Member[] GetMembers();

		/// <summary>
		/// Sets set of members using specified array.
		/// </summary>
		/// <param name="Members">List of members</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetMembers([In] ref Member[] Members);

		/// <summary>
		/// Gets rib count.
		/// </summary>
		/// <returns>Member count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetRibCount();

		/// <summary>
		/// Gets rib.
		/// </summary>
		/// <param name="No">Member number</param>
		/// <param name="At">Item number</param>
		/// <returns>Member external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRib GetRib([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets member.
		/// </summary>
		/// <param name="Rib">Rib.</param>
		/// <returns>Member external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRib SetRib([In] ref Rib Rib);

		/// <summary>
		/// Gets ribs.
		/// </summary>
		/// <returns>List of member divisions</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Rib[] GetRibs();

		/// <summary>
		/// Sets ribs using specified array.
		/// </summary>
		/// <param name="Ribs">List of ribs</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetRibs([In] ref Rib[] Ribs);

		/// <summary>
		/// Gets member elastic foundation count.
		/// </summary>
		/// <returns>Member elastic foundation count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMemberElasticFoundationCount();

		/// <summary>
		/// Gets member elastic foundation.
		/// </summary>
		/// <param name="No">Elastic foundation number</param>
		/// <param name="At">Item number</param>
		/// <returns>Foundation external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberElasticFoundation GetMemberElasticFoundation([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets member elastic foundation.
		/// </summary>
		/// <param name="Foundation">Member elastic foundation</param>
		/// <returns>Foundation external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberElasticFoundation SetMemberElasticFoundation([In] ref MemberElasticFoundation Foundation);

		/// <summary>
		/// Gets set of member elastic foundations.
		/// </summary>
		/// <returns>List of foundations</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		MemberElasticFoundation[] GetMemberElasticFoundations();

		/// <summary>
		/// Sets set of member elastic foundations using specified array.
		/// </summary>
		/// <param name="Foundations">List of foundations</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetMemberElasticFoundations([In] ref MemberElasticFoundation[] Foundations);

		/// <summary>
		/// Gets member nonlinearity count.
		/// </summary>
		/// <returns>Member nonlinearity count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetMemberNonlinearityCount();

		/// <summary>
		/// Gets member nonlinearity.
		/// </summary>
		/// <param name="No">Member nonlinearity number</param>
		/// <param name="At">Item number</param>
		/// <returns>External service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberNonlinearity GetMemberNonlinearity([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets member nonlinearity.
		/// </summary>
		/// <param name="Nonlinearity">Member nonlinearity</param>
		/// <returns>External service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMemberNonlinearity SetMemberNonlinearity(ref MemberNonlinearity Nonlinearity);
        
        /// <summary>
		/// Gets member nonlinearities.
		/// </summary>
		/// <returns>Member nonlinearities</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		MemberNonlinearity[] GetMemberNonlinearities();

		/// <summary>
		/// Sets member nonlinearities.
		/// </summary>
		/// <param name="Nonlinearities">Member nonlinearities</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetMemberNonlinearities([In] ref MemberNonlinearity[] Nonlinearities);
		//------------------------------------------------------------------
		// GENERAL OBJECTS
		//------------------------------------------------------------------

		/// <summary>
		/// Gets set of members count.
		/// </summary>
		/// <returns>Set of members count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetSetOfMembersCount();

		/// <summary>
		/// Gets set of members.
		/// </summary>
		/// <param name="No">Set of members number</param>
		/// <param name="At">Item number</param>
		/// <returns>Sets of members external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISetOfMembers GetSetOfMembers([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets set of members.
		/// </summary>
		/// <param name="Set">Set of members</param>
		/// <returns>Set of members external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISetOfMembers SetSetOfMembers([In] ref SetOfMembers Set);

		/// <summary>
		/// Gets all sets of members.
		/// </summary>
		/// <returns>List of sets of members</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		SetOfMembers[] GetSetsOfMembers();

		/// <summary>
		/// Sets all sets of members defined by the array.
		/// </summary>
		/// <param name="Sets">List of sets of members</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetSetsOfMembers([In] ref SetOfMembers[] Sets);
		//------------------------------------------------------------------
		// SELECTED OBJECTS
		//------------------------------------------------------------------

		/// <summary>
		/// Gets intersection of surfaces count.
		/// </summary>
		/// <returns>Intersection of surfaces count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetIntersectionOfSurfacesCount();

		/// <summary>
		/// Gets intersection of surfaces.
		/// </summary>
		/// <param name="No">Intersection of surfaces number</param>
		/// <param name="At">Item number</param>
		/// <returns>Intersection of surfaces external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IIntersectionOfSurfaces GetIntersectionOfSurfaces([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets intersection of surfaces.
		/// </summary>
		/// <param name="Intersection">Intersection of surfaces</param>
		/// <returns>Intersection of surfaces external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IIntersectionOfSurfaces SetIntersectionOfSurfaces(ref IntersectionOfSurfaces Intersection);

		/// <summary>
		/// Gets set of intersections of surfaces.
		/// </summary>
		/// <returns>List of intersections of surfaces</returns> 
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		IntersectionOfSurfaces[] GetIntersectionsOfSurfaces();

		/// <summary>
		/// Sets set of intersections of surfaces.
		/// </summary>
		/// <param name="Intersections">List of intersections of surfaces</param> 
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetIntersectionsOfSurfaces([In] ref IntersectionOfSurfaces[] Intersections);
		//------------------------------------------------------------------
		// CALCULATION
		//------------------------------------------------------------------

		/// <summary>
		/// Gets count of item which determines refinement of finite elements mesh count.
		/// </summary>
		/// <returns>Number of items of finite elements mesh refinement</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetFeMeshRefinementCount();

		/// <summary>
		/// Gets item which determines refinement of finite elements mesh.
		/// </summary>
		/// <param name="No">Identification number of finite elements mesh refinement</param>
		/// <param name="At">Flag which defines whether index or ID will be used as identification number</param>
		/// <returns>Finite elements mesh refinement external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFeMeshRefinement GetFeMeshRefinement([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets item which determines refinement of finite elements mesh.
		/// </summary>
		/// <param name="Refinement">User vector for setting finite elements mesh refinement</param>
		/// <returns>Finite elements mesh refinement external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFeMeshRefinement SetFeMeshRefinement([In] ref FeMeshRefinement Refinement);

		/// <summary>
		/// Gets list of items which determines refinement of finite elements mesh.
		/// </summary>
		/// <returns>Array of finite elements mesh refinements</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		FeMeshRefinement[] GetFeMeshRefinements();

		/// <summary>
		/// Sets list of items which determines refinement of finite elements mesh.
		/// </summary>
		/// <param name="Refinements">User array of finite elements mesh refinements</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetFeMeshRefinements([In] ref FeMeshRefinement[] Refinements);
		//------------------------------------------------------------------
		// RELEASES AND CONNECTIONS
		//------------------------------------------------------------------

		/// <summary>
		/// Gets nodal release count.
		/// </summary>
		/// <returns>Nodal release count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetNodalReleaseCount();

		/// <summary>
		/// Gets nodal release.
		/// </summary>
		/// <param name="No">Nodal release number</param>
		/// <param name="At">Item number</param>
		/// <returns>Nodal release external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INodalRelease GetNodalRelease([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets nodal release.
		/// </summary>
		/// <param name="Release">Nodal release</param>
		/// <returns>Nodal release external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INodalRelease SetNodalRelease([In] ref NodalRelease Release);

		/// <summary>
		/// Gets nodal releases.
		/// </summary>
		/// <returns>Nodal release</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		NodalRelease[] GetNodalReleases();

		/// <summary>
		/// Sets nodal releases.
		/// </summary>
		/// <param name="Releases">Nodal releases</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetNodalReleases([In] ref NodalRelease[] Releases);

		/// <summary>
		/// Gets line release type count.
		/// </summary>
		/// <returns>Line release type count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetLineReleaseTypeCount();

		/// <summary>
		/// Gets line release type.
		/// </summary>
		/// <param name="No">Line release type number</param>
		/// <param name="At">Item number</param>
		/// <returns>Line release type external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineReleaseType GetLineReleaseType([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets line release type.
		/// </summary>
		/// <param name="Type">Line release type</param>
		/// <returns>Line release type external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineReleaseType SetLineReleaseType([In] ref LineReleaseType Type);

		/// <summary>
		/// Gets line release types.
		/// </summary>
		/// <returns>Line release types</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		LineReleaseType[] GetLineReleaseTypes();

		/// <summary>
		/// Sets line release types.
		/// </summary>
		/// <param name="Types">Line release types</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetLineReleaseTypes([In] ref LineReleaseType[] Types);

		/// <summary>
		/// Gets line release count.
		/// </summary>
		/// <returns>Line release count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetLineReleaseCount();

		/// <summary>
		/// Gets line release.
		/// </summary>
		/// <param name="No">Line release number</param>
		/// <param name="At">Item number</param>
		/// <returns>Line release external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineRelease GetLineRelease([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets line release.
		/// </summary>
		/// <param name="Release">Line release</param>
		/// <returns>Line release external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILineRelease SetLineRelease([In] ref LineRelease Release);

		/// <summary>
		/// Gets line releases.
		/// </summary>
		/// <returns>Line releases</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		LineRelease[] GetLineReleases();

		/// <summary>
		/// Sets line releases.
		/// </summary>
		/// <param name="Releases">Line releases</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetLineReleases([In] ref LineRelease[] Releases);

		/// <summary>
		/// Gets connection eccentricity count.
		/// </summary>
		/// <returns>Connection eccentricity count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetConnectionEccentricityCount();

		/// <summary>
		/// Gets connection eccentricity.
		/// </summary>
		/// <param name="No">Connection eccentricity number</param>
		/// <param name="At">Item number</param>
		/// <returns>Connection eccentricity external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IConnectionEccentricity GetConnectionEccentricity([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets connection eccentricity.
		/// </summary>
		/// <param name="Eccentricity">Connection eccentricity</param>
		/// <returns>Connection eccentricity external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IConnectionEccentricity SetConnectionEccentricity([In] ref ConnectionEccentricity Eccentricity);

		/// <summary>
		/// Gets connection eccentricities.
		/// </summary>
		/// <returns>Connection eccentricities</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		ConnectionEccentricity[] GetConnectionEccentricities();

		/// <summary>
		/// Sets connection eccentricities.
		/// </summary>
		/// <param name="Eccentricities">Connection eccentricities</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetConnectionEccentricities([In] ref ConnectionEccentricity[] Eccentricities);

		/// <returns>Connection count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetConnectionOfTwoMembersCount();

		/// <summary>
		/// Gets connection of two members.
		/// </summary>
		/// <param name="No">Connection number</param>
		/// <param name="At">Item number</param>
		/// <returns>Connection external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IConnectionOfTwoMembers GetConnectionOfTwoMembers([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets connection of two members.
		/// </summary>
		/// <param name="Connection">Connection of two members</param>
		/// <returns>Connection external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IConnectionOfTwoMembers SetConnectionOfTwoMembers([In] ref ConnectionOfTwoMembers Connection);

		/// <summary>
		/// Gets connections of two members.
		/// </summary>
		/// <returns>Connections of two members</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		ConnectionOfTwoMembers[] GetConnectionsOfTwoMembers();

		/// <summary>
		/// Sets connections of two members.
		/// </summary>
		/// <param name="Connections">Connections of two members</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetConnectionsOfTwoMembers([In] ref ConnectionOfTwoMembers[] Connections);
		//------------------------------------------------------------------
		// REINFORCEMENT
		//------------------------------------------------------------------

		/// <summary>
		/// Gets tendon count.
		/// </summary>
		/// <returns>Tendon count</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		int GetTendonCount();

		/// <summary>
		/// Gets tendon.
		/// </summary>
		/// <param name="No">Tendon number</param>
		/// <param name="At">Item number</param>
		/// <returns>Tendon external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITendon GetTendon([In] int No, [In] ItemAt At);

		/// <summary>
		/// Sets tendon.
		/// </summary>
		/// <param name="Tendon">Tendon</param>
		/// <returns>Tendon external service</returns>
		/// <exception cref="ModelServiceException">ItemNotFound</exception>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITendon SetTendon([In] ref Tendon Tendon);

		/// <summary>
		/// Gets tendons.
		/// </summary>
		/// <returns>List of tendons</returns>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		Tendon[] GetTendons();

		/// <summary>
		/// Sets tendons.
		/// </summary>
		/// <param name="Tendons">List of tendon</param>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		void SetTendons([In] ref Tendon[] Tendons);
	}
	#endregion

}
