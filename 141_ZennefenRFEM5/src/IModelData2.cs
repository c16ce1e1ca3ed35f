using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Model data interface.
    /// </summary>
    [ComImport]
    [Guid("DD66CFAE-62EF-454D-A665-DD7492D4567F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModelData2 : IModelData
    {
        #region Rdata3.h

        /// <summary>
        /// Gets model type.
        /// </summary>
        /// <returns>
        /// Model type.
        /// </returns>
        ModelType GetType();

        /// <summary>
        /// Sets model type.
        /// </summary>
        /// <param name="Type">
        /// Model type set.
        /// </param>
        void SetType([In] ModelType Type);

        /// <summary>
        /// Initializes data manipulation.
        /// </summary>
        void PrepareModification();

        /// <summary>
        /// Terminates data manipulation.
        /// </summary>
        /// <param name="CheckDuplicity">If set to <code>true</code> then a check for duplicity is proceeded.</param>
        void FinishModification([In] bool CheckDuplicity = true);

        /// <summary>
        /// Cancels data manipulation.
        /// </summary>
        void CancelModification();

        /// <summary>
        /// Ignores plausibility kernel errors.
        /// </summary>
        /// <param name="Ignore">If set to <code>true</code> then plausibility kernel errors are ignored.</param>
        void IgnoreErrors([In] bool Ignore);

        /// <summary>
        /// Enables selections.
        /// </summary>
        /// <param name="Enable">If set to <code>true</code> then selections are enabled.</param>
        void EnableSelections([In] bool Enable);

        /// <summary>
        /// Selects objects.
        /// </summary>
        /// <param name="Type">Type of model object.</param>
        /// <param name="List">List of object numbers e.g. "1 to 6".</param>
        void SelectObjects([In]Zennefen.RFEM5.ModelObjectType Type, [In][MarshalAs(UnmanagedType.BStr)]string List);

        /// <summary>
        /// Connects consecutive members.
        /// </summary>
        /// <param name="MemberList">
        /// List of member numbers.
        /// e.g. MemberList="1 2 5"
        /// </param>
        void ConnectMembers([In][MarshalAs(UnmanagedType.BStr)]string MemberList);

        /// <summary>
        /// Connects consecutive lines on surfaces.
        /// </summary>
        /// <param name="LineList">
        /// List of line on surface numbers.
        /// e.g. LineList="2 5 6"
        /// </param>
        void ConnectLines([In][MarshalAs(UnmanagedType.BStr)]string LineList);

        /// <summary>
        /// Connects consecutive members, lines lines on surfaces and surfaces.
        /// </summary>
        /// <param name="LineList">
        /// List of line on surface numbers.
        /// e.g. LineList="2 5 6"
        /// </param>
        /// <param name="MemberList">
        /// List of member numbers.
        /// e.g. MemberList="1 2 5"
        /// </param>
        /// <param name="SurfaceList">
        /// List of surface numbers.
        /// e.g. SurfaceList="3 4 8"
        /// </param>
        void ConnectAll([In][MarshalAs(UnmanagedType.BStr)]string LineList, [In][MarshalAs(UnmanagedType.BStr)]string MemberList, [In][MarshalAs(UnmanagedType.BStr)]string SurfaceList);

        /// <summary>
        /// Moves selected objects by translation in 3D space.
        /// </summary>
        /// <param name="Vector">Metric moving vector of selected objects.</param>
        void MoveSelectedObjects([In]ref Zennefen.RFEM5.Point3D Vector);

        /// <summary>
        /// Copies selected objects by translation in 3D space.
        /// </summary>
        /// <param name="Copy">Copying structure.</param>
        void CopySelectedObjects([In]ref Zennefen.RFEM5.ManipulationCopy Copy);

        /// <summary>
        /// Rotates selected objects around an axis of model coordinate system.
        /// </summary>
        /// <param name="Rotate">Rotation structure.</param>
        void RotateSelectedObjects([In]ref Zennefen.RFEM5.ManipulationRotate Rotate);

        /// <summary>
        /// Mirrors selected objects through a plane of model coordinate system.
        /// </summary>
        /// <param name="Mirror">Mirrror structure.</param>
        void MirrorSelectedObjects([In]ref Zennefen.RFEM5.ManipulationMirror Mirror);
        
        /// <summary>
        /// Orthogonally projects selected objects through a plane of model coordinate system.
        /// </summary>
        /// <param name="Project">Projection structure.</param>
        void ProjectSelectedObjects([In]ref Zennefen.RFEM5.ManipulationProject Project);

        /// <summary>
        /// Scales selected objects with factors for axes of model coordinate system.
        /// </summary>
        /// <param name="Scale">Scale structure.</param>
        void ScaleSelectedObjects([In]ref Zennefen.RFEM5.ManipulationScale Scale);

        /// <summary>
        /// Shears selected objects with angles for planes of model coordinate system.
        /// </summary>
        /// <param name="Shear">Shear structure.</param>
        void ShearSelectedObjects([In]ref Zennefen.RFEM5.ManipulationShear Shear);

        /// <summary>
        /// Returns last object number.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <returns>Last object no.</returns>
        [return:MarshalAs(UnmanagedType.I4)]
        int GetLastObjectNo([In]ModelObjectType Type);

        /// <summary>
        /// Cleans up model history.
        /// Overwrites internal model tables with "unused object" flags so that they are hidden for any selection. 
        /// The cleaned model can be saved with Core.SaveModelAs() method only. 
        /// One must be very careful with cleaned model because there is no way to get cleaned objects back.
        /// </summary>
        void Clean();

        /// <summary>
        /// Deletes model objects.
        /// </summary>
        /// <param name="Type">The type of objects to delete.</param>
        /// <param name="List">The list of objects to delete e.g. "1 to 6 8 10".</param>
        void DeleteObjects([In] ModelObjectType Type, [In][MarshalAs(UnmanagedType.BStr)] string List);

        /// <summary>
        /// Sets objects id.
        /// </summary>
        /// <param name="Type">The type of objects to modify.</param>
        /// <param name="No">No of the object to modify.</param>
        /// <param name="At">The way of accessing No.</param>
        /// <param name="ID">The id text to set.</param>
        void SetObjectID([In]ModelObjectType Type, [In] [MarshalAs(UnmanagedType.I4)] int No, [In]ItemAt At, [In][MarshalAs(UnmanagedType.BStr)]string ID);

        /// <summary>
        /// Checks model for errors.
        /// </summary>
        /// <returns>It is <code>true</code> if no errors were found, otherwise it is <code>false</code>.</returns>
        bool PlausibilityCheck(out ErrorInfo Error);

        /// <summary>
        /// Returns a list of pairs of identical nodes grouped by the distances between the nodes.
        /// </summary>
        /// <param name="Tolerance">Allowed distance in which two nodes are considered identical. If Tolerance=0, then Tolerance is obtained by calling Core.Data.Numerics.GetTolIdenticalNodes().</param>
        /// <returns>List of pairs of the numbers of the identical nodes grouped by the distances: Distance1, Nodes11, Nodes12, Distance2, Nodes21, Nodes22, ... .</returns>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] GetIdenticalNodes([In] [MarshalAs(UnmanagedType.R8)] double Tolerance);

        /// <summary>
        /// Corrects groups of identical objects.
        /// </summary>
        /// <param name="Correction">Type of correction:
        /// CorrectionType_Delete       = 1  Delete identical objects.
        /// CorrectionType_Lists        = 2  Change entity references in internal lists where possible.
        /// </param>
        /// <param name="Tolerance">Allowed distance in which two nodes are considered identical.</param>
        /// <param name="Group">Group of identical objects, OBSOLETE.</param>
        void CorrectIdenticalNodes([In] IdenticalObjectsCorrectionType Correction, [In] [MarshalAs(UnmanagedType.R8)] double Tolerance, [In] [MarshalAs(UnmanagedType.BStr)] string Group);

        #endregion

        #region Rdata4.h

        /// <summary>
        /// Gets material database.
        /// </summary>
        /// <returns>Material database.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetMaterialDatabase();

        /// <summary>
        /// Gets cross section database.
        /// </summary>
        /// <returns>Cross section database.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetCrossSectionDatabase();

        #endregion

        #region Rdata1.h

        /// <summary>
        /// Returns the number of nodes.
        /// </summary>
        /// <returns>Number of nodes.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetNodeCount();

        /// <summary>
        /// Gets node.
        /// </summary>
        /// <param name="No">Node number.</param>
        /// <param name="At">The way of accessing nodes.</param>
        /// <returns>Node object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        INode GetNode([In] [MarshalAs(UnmanagedType.I4)] int No, [In]ItemAt At);

        /// <summary>
        /// Sets node.
        /// </summary>
        /// <param name="Node">Node set.</param>
        /// <returns>Node object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        INode SetNode([In]ref Node Node);

        /// <summary>
        /// Returns array of nodes.
        /// </summary>
        /// <returns>Node array.</returns>
        Node[] GetNodes();

        /// <summary>
        /// Sets array of node objects.
        /// </summary>
        /// <param name="Nodes">Node array set.</param>
        void SetNodes([In] ref Node[] Nodes);

        /// <summary>
        /// Returns the number of lines.
        /// </summary>
        /// <returns>Line count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetLineCount();

        /// <summary>
        /// Gets line.
        /// </summary>
        /// <param name="No">Line number.</param>
        /// <param name="At">The way of accessing lines.</param>
        /// <returns>Line object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILine GetLine([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets line.
        /// </summary>
        /// <param name="Line">Line set.</param>
        /// <returns>Line object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILine SetLine([In]ref Line Line);

        /// <summary>
        /// Returns array of lines.
        /// </summary>
        /// <returns>Line array.</returns>
        Line[] GetLines();

        /// <summary>
        /// Sets array of lines.
        /// </summary>
        /// <param name="Lines">Line array set.</param>
        void SetLines([In] ref Line[] Lines);

        /// <summary>
        /// Returns the number of trajectory lines.
        /// </summary>
        /// <returns>Load count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetTrajectoryLineCount();

        /// <summary>
        /// Gets trajectory line.
        /// </summary>
        /// <param name="No">Trajectory line number.</param>
        /// <param name="At">The way of accessing trajectory lines.</param>
        /// <returns>Trajectory line object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITrajectoryLine GetTrajectoryLine([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets trajectory line.
        /// </summary>
        /// <param name="Line">Trajectory line set.</param>
        /// <returns>Trajectory line object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITrajectoryLine SetTrajectoryLine([In]ref TrajectoryLine Line);

        /// <summary>
        /// Returns array of trajectory lines.
        /// </summary>
        /// <returns>Trajectory line array.</returns>
        TrajectoryLine[] GetTrajectoryLines();

        /// <summary>
        /// Sets array of trajectory lines.
        /// </summary>
        /// <param name="Lines">Trajectory line array set.</param>
        void SetTrajectoryLines([In] ref TrajectoryLine[] Lines);

        /// <summary>
        /// Returns the number of lines on surfaces.
        /// </summary>
        /// <returns>Load count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetLineOnSurfaceCount();

        /// <summary>
        /// Gets line on surface.
        /// </summary>
        /// <param name="No">Line on surface number.</param>
        /// <param name="At">The way of accessing lines on area.</param>
        /// <returns>Line on surface object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineOnSurface GetLineOnSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets line on surface.
        /// </summary>
        /// <param name="Line">Line on surface set.</param>
        /// <returns>Line on surface object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineOnSurface SetLineOnSurface([In]ref LineOnSurface Line);

        /// <summary>
        /// Returns array of lines on surfaces.
        /// </summary>
        /// <returns>Line on surface array.</returns>
        LineOnSurface[] GetLinesOnSurface();

        /// <summary>
        /// Sets array of lines on surfaces.
        /// </summary>
        /// <param name="Lines">Line on surface array set.</param>
        void SetLinesOnSurface([In] ref LineOnSurface[] Lines);

        /// <summary>
        /// Returns the number of parabolas.
        /// </summary>
        /// <returns>Parabola count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetParabolaCount();

        /// <summary>
        /// Gets parabola.
        /// </summary>
        /// <param name="No">Parabola number.</param>
        /// <param name="At">The way of accessing parabolas.</param>
        /// <returns>Parabola object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IParabola GetParabola([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets parabola.
        /// </summary>
        /// <param name="Line">Parabola set.</param>
        /// <returns>Parabola object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IParabola SetParabola([In]ref Parabola Line);

        /// <summary>
        /// Returns array of parabolas.
        /// </summary>
        /// <returns>Parabola array.</returns>
        Parabola[] GetParabolas();

        /// <summary>
        /// Sets array of parabolas.
        /// </summary>
        /// <param name="Lines">Parabola array set.</param>
        void SetParabolas([In] ref Parabola[] Lines);

        /// <summary>
        /// Returns the number of nurb splines.
        /// </summary>
        /// <returns>Spline count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetNurbSplineCount();

        /// <summary>
        /// Gets nurb spline.
        /// </summary>
        /// <param name="No">Nurb spline number.</param>
        /// <param name="At">The way of accessing splines.</param>
        /// <returns>Nurb spline object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        INurbSpline GetNurbSpline([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets nurb spline.
        /// </summary>
        /// <param name="Line">Nurb spline set.</param>
        /// <returns>Nurb spline object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        INurbSpline SetNurbSpline([In]ref NurbSpline Line);

        /// <summary>
        /// Returns array of spline objects.
        /// </summary>
        /// <returns>Nurb spline array.</returns>
        NurbSpline[] GetNurbSplines();

        /// <summary>
        /// Sets array of splines.
        /// </summary>
        /// <param name="Lines">Nurb spline array set.</param>
        void SetNurbSplines([In] ref NurbSpline[] Lines);

        /// <summary>
        /// Returns the number of materials.
        /// </summary>
        /// <returns>Material count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMaterialCount();

        /// <summary>
        /// Gets material.
        /// </summary>
        /// <param name="No">Material number.</param>
        /// <param name="At">The way of accessing materials.</param>
        /// <returns>Material object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMaterial GetMaterial([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets material.
        /// </summary>
        /// <param name="Material">Material set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMaterial SetMaterial([In]ref  Material Material);

        /// <summary>
        /// Returns array of material objects.
        /// </summary>
        /// <returns>Material array.</returns>
        Material[] GetMaterials();

        /// <summary>
        /// Sets array of materials.
        /// </summary>
        /// <param name="Materials">Material array set.</param>
        void SetMaterials([In] ref Material[] Materials);

        /// <summary>
        /// Returns the number of areas.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetSurfaceCount();

        /// <summary>
        /// Gets area.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurface GetSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets surface.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurface SetSurface([In]ref Surface Surface);

        /// <summary>
        /// Returns array of areas objects.
        /// </summary>
        /// <returns>Area array.</returns>
        Surface[] GetSurfaces();

        /// <summary>
        /// Sets array of areas.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetSurfaces([In] ref Surface[] Surfaces);

        /// <summary>
        /// Returns the number of plane areas.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetPlaneSurfaceCount();

        /// <summary>
        /// Gets plane area.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurface GetPlaneSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets plane surface.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurface SetPlaneSurface([In]ref Surface Surface);

        /// <summary>
        /// Returns array of plane areas objects.
        /// </summary>
        /// <returns>Area array.</returns>
        Surface[] GetPlaneSurfaces();

        /// <summary>
        /// Sets array of plane areas.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetPlaneSurfaces([In] ref Surface[] Surfaces);

        /// <summary>
        /// Returns the number of quadrangle areas.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetQuadrangleSurfaceCount();

        /// <summary>
        /// Gets quandrangle area.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurface GetQuadrangleSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets quadrangle surface.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurface SetQuadrangleSurface([In]ref Surface Surface);

        /// <summary>
        /// Returns array of quadrangle areas objects.
        /// </summary>
        /// <returns>Area array.</returns>
        Surface[] GetQuadrangleSurfaces();

        /// <summary>
        /// Sets array of quadrangle areas.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetQuadrangleSurfaces([In] ref Surface[] Surfaces);

        /// <summary>
        /// Returns the number of B-spline areas.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetBSplineSurfaceCount();

        /// <summary>
        /// Gets B-spline area.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IBSplineSurface GetBSplineSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets B-spline area.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IBSplineSurface SetBSplineSurface([In]ref BSplineSurface Surface);

        /// <summary>
        /// Returns array of B-spline area objects.
        /// </summary>
        /// <returns>B-spline area array.</returns>
        BSplineSurface[] GetBSplineSurfaces();

        /// <summary>
        /// Sets array of B-spline areas.
        /// </summary>
        /// <param name="Surfaces">B-spline surface array set.</param>
        void SetBSplineSurfaces([In] ref BSplineSurface[] Surfaces);

        /// <summary>
        /// Returns the number of rotated areas.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetRotatedSurfaceCount();

        /// <summary>
        /// Gets rotated area.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IRotatedSurface GetRotatedSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets rotated area.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IRotatedSurface SetRotatedSurface([In]ref RotatedSurface Surface);

        /// <summary>
        /// Returns array of rotated area objects.
        /// </summary>
        /// <returns>Rotated area array.</returns>
        RotatedSurface[] GetRotatedSurfaces();

        /// <summary>
        /// Sets array of rotated areas.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetRotatedSurfaces([In] ref RotatedSurface[] Surfaces);

        /// <summary>
        /// Returns the number of pipe surfaces.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetPipeSurfaceCount();

        /// <summary>
        /// Gets pipe surface.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IPipeSurface GetPipeSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets pipe surface.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IPipeSurface SetPipeSurface([In]ref PipeSurface Surface);

        /// <summary>
        /// Returns array of pipe surfaces objects.
        /// </summary>
        /// <returns>Area array.</returns>
        PipeSurface[] GetPipeSurfaces();

        /// <summary>
        /// Sets array of pipe surfaces.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetPipeSurfaces([In] ref PipeSurface[] Surfaces);

        /// <summary>
        /// Returns the number of trajectory areas.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetTrajectorySurfaceCount();

        /// <summary>
        /// Gets trajectory area.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITrajectorySurface GetTrajectorySurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets trajectory area.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITrajectorySurface SetTrajectorySurface([In]ref TrajectorySurface Surface);

        /// <summary>
        /// Returns array of trajectory area objects.
        /// </summary>
        /// <returns>Trajectory area array.</returns>
        TrajectorySurface[] GetTrajectorySurfaces();

        /// <summary>
        /// Sets array of trajectory areas.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetTrajectorySurfaces([In] ref TrajectorySurface[] Surfaces);

        /// <summary>
        /// Returns the number of NURBS surfaces.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetNurbsSurfaceCount();

        /// <summary>
        /// Gets NURBS area.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        INurbsSurface GetNurbsSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets NURBS area.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        INurbsSurface SetNurbsSurface([In]ref NurbsSurface Surface);

        /// <summary>
        /// Returns array of NURBS area objects.
        /// </summary>
        /// <returns>NURBS area array.</returns>
        NurbsSurface[] GetNurbsSurfaces();

        /// <summary>
        /// Sets array of NURBS areas.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetNurbsSurfaces([In] ref NurbsSurface[] Surfaces);

        /// <summary>
        /// Returns the number of component surfaces.
        /// </summary>
        /// <returns>Area count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetComponentSurfaceCount();

        /// <summary>
        /// Gets component surface.
        /// </summary>
        /// <param name="No">Area number.</param>
        /// <param name="At">The way of accessing areas.</param>
        /// <returns>Area object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IComponentSurface GetComponentSurface([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets component surface.
        /// </summary>
        /// <param name="Surface">Surface set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IComponentSurface SetComponentSurface([In]ref ComponentSurface Surface);

        /// <summary>
        /// Returns array of component surface objects.
        /// </summary>
        /// <returns>Area array.</returns>
        ComponentSurface[] GetComponentSurfaces();

        /// <summary>
        /// Sets array of component surfaces.
        /// </summary>
        /// <param name="Surfaces">Surface array set.</param>
        void SetComponentSurfaces([In] ref ComponentSurface[] Surfaces);

        /// <summary>
        /// Returns the number of solids.
        /// </summary>
        /// <returns>Solid count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetSolidCount();

        /// <summary>
        /// Gets solid.
        /// </summary>
        /// <param name="No">Solid number.</param>
        /// <param name="At">The way of accessing solids.</param>
        /// <returns>Solid object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISolid GetSolid([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets solid.
        /// </summary>
        /// <param name="Solid">Solid set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISolid SetSolid([In]ref Solid Solid);

        /// <summary>
        /// Returns array of solid objects.
        /// </summary>
        /// <returns>Solid array.</returns>
        Solid[] GetSolids();

        /// <summary>
        /// Sets array of solids.
        /// </summary>
        /// <param name="Solids">Solid array set.</param>
        void SetSolids([In] ref Solid[] Solids);

        /// <summary>
        /// Returns the number of material solids.
        /// </summary>
        /// <returns>Solid count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMaterialSolidCount();

        /// <summary>
        /// Returns array of material solid objects.
        /// </summary>
        /// <returns>Material solid array.</returns>
        Solid[] GetMaterialSolids();

        /// <summary>
        /// Returns the number of gas solids.
        /// </summary>
        /// <returns>Solid count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetGasSolidCount();

        /// <summary>
        /// Gets gas solid.
        /// </summary>
        /// <param name="No">Solid number.</param>
        /// <param name="At">The way of accessing solids.</param>
        /// <returns>Solid object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGasSolid GetGasSolid([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets gas solid.
        /// </summary>
        /// <param name="Solid">Solid set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGasSolid SetGasSolid([In]ref GasSolid Solid);

        /// <summary>
        /// Returns array of gas solid objects.
        /// </summary>
        /// <returns>Solid array.</returns>
        GasSolid[] GetGasSolids();

        /// <summary>
        /// Sets array of gas solids.
        /// </summary>
        /// <param name="Solids">Solid array set.</param>
        void SetGasSolids([In] ref GasSolid[] Solids);

        /// <summary>
        /// Returns the number of contact solids.
        /// </summary>
        /// <returns>Solid count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetContactSolidCount();

        /// <summary>
        /// Gets contact solid.
        /// </summary>
        /// <param name="No">Solid number.</param>
        /// <param name="At">The way of accessing solids.</param>
        /// <returns>Solid object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IContactSolid GetContactSolid([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets contact solid.
        /// </summary>
        /// <param name="Solid">Solid set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IContactSolid SetContactSolid([In]ref ContactSolid Solid);

        /// <summary>
        /// Returns array of contact solid objects.
        /// </summary>
        /// <returns>Solid array.</returns>
        ContactSolid[] GetContactSolids();

        /// <summary>
        /// Sets array of contact solids.
        /// </summary>
        /// <param name="Solids">Solid array set.</param>
        void SetContactSolids([In] ref ContactSolid[] Solids);

        /// <summary>
        /// Returns the number of null solids.
        /// </summary>
        /// <returns>Solid count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetNullSolidCount();

        /// <summary>
        /// Returns array of null solid objects.
        /// </summary>
        /// <returns>Null solid array.</returns>
        Solid[] GetNullSolids();

        /// <summary>
        /// Returns the number of compound solids.
        /// </summary>
        /// <returns>Solid count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetCompoundSolidCount();

        /// <summary>
        /// Gets compound solid.
        /// </summary>
        /// <param name="No">Solid number.</param>
        /// <param name="At">The way of accessing solids.</param>
        /// <returns>Solid object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompoundSolid GetCompoundSolid([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets compound solid.
        /// </summary>
        /// <param name="Solid">Solid set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompoundSolid SetCompoundSolid([In]ref CompoundSolid Solid);

        /// <summary>
        /// Returns array of compound solid objects.
        /// </summary>
        /// <returns>Solid array.</returns>
        CompoundSolid[] GetCompoundSolids();

        /// <summary>
        /// Sets array of compound solids.
        /// </summary>
        /// <param name="Solids">Solid array set.</param>
        void SetCompoundSolids([In] ref CompoundSolid[] Solids);

        /// <summary>
        /// Returns the number of openings.
        /// </summary>
        /// <returns>Opening count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetOpeningCount();

        /// <summary>
        /// Gets opening.
        /// </summary>
        /// <param name="No">Opening number.</param>
        /// <param name="At">The way of accessing openings.</param>
        /// <returns>Opening object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IOpening GetOpening([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets opening.
        /// </summary>
        /// <param name="Opening">Opening set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IOpening SetOpening([In]ref Opening Opening);

        /// <summary>
        /// Returns array of openings objects.
        /// </summary>
        /// <returns>Opening array.</returns>
        Opening[] GetOpenings();

        /// <summary>
        /// Sets array of openings.
        /// </summary>
        /// <param name="Openings">Opening array set.</param>
        void SetOpenings([In] ref Opening[] Openings);

        /// <summary>
        /// Returns the number of nodal supports.
        /// </summary>
        /// <returns>Support count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetNodalSupportCount();

        /// <summary>
        /// Gets nodal support.
        /// </summary>
        /// <param name="No">Support number.</param>
        /// <param name="At">The way of accessing supports.</param>
        /// <returns>Support object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        INodalSupport GetNodalSupport([In][MarshalAs(UnmanagedType.I4)] int No, [In]ItemAt At);

        /// <summary>
        /// Sets support.
        /// </summary>
        /// <param name="Support">Support set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        INodalSupport SetNodalSupport([In]ref NodalSupport Support);

        /// <summary>
        /// Returns array of nodal support objects.
        /// </summary>
        /// <returns>Nodal support array.</returns>
        NodalSupport[] GetNodalSupports();

        /// <summary>
        /// Sets array of nodal supports.
        /// </summary>
        /// <param name="Supports">Support array set.</param>
        void SetNodalSupports([In] ref NodalSupport[] Supports);

        /// <summary>
        /// Returns the number of line supports.
        /// </summary>
        /// <returns>Support count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetLineSupportCount();

        /// <summary>
        /// Gets line support.
        /// </summary>
        /// <param name="No">Support number.</param>
        /// <param name="At">The way of accessing supports.</param>
        /// <returns>Support object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineSupport GetLineSupport([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets support.
        /// </summary>
        /// <param name="Support">Support set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineSupport SetLineSupport([In]ref LineSupport Support);

        /// <summary>
        /// Returns array of line support objects.
        /// </summary>
        /// <returns>Line support array.</returns>
        LineSupport[] GetLineSupports();

        /// <summary>
        /// Sets array of line supports.
        /// </summary>
        /// <param name="Supports">Support array set.</param>
        void SetLineSupports([In] ref LineSupport[] Supports);

        /// <summary>
        /// Returns the number of surface supports.
        /// </summary>
        /// <returns>Support count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetSurfaceSupportCount();

        /// <summary>
        /// Gets surface support.
        /// </summary>
        /// <param name="No">Support number.</param>
        /// <param name="At">The way of accessing supports.</param>
        /// <returns>Support object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurfaceSupport GetSurfaceSupport([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets support.
        /// </summary>
        /// <param name="Support">Support set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurfaceSupport SetSurfaceSupport([In]ref SurfaceSupport Support);

        /// <summary>
        /// Returns array of surface support objects.
        /// </summary>
        /// <returns>Surface support array.</returns>
        SurfaceSupport[] GetSurfaceSupports();

        /// <summary>
        /// Sets array of surface supports.
        /// </summary>
        /// <param name="Supports">Support array set.</param>
        void SetSurfaceSupports([In] ref SurfaceSupport[] Supports);

        /// <summary>
        /// Returns the number of line hinges.
        /// </summary>
        /// <returns>Hinge count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetLineHingeCount();

        /// <summary>
        /// Gets line hinge.
        /// </summary>
        /// <param name="No">Hinge number.</param>
        /// <param name="At">The way of accesing hinges.</param>
        /// <returns>Hinge object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineHinge GetLineHinge([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets line hinge.
        /// </summary>
        /// <param name="Hinge">Hinge set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineHinge SetLineHinge([In]ref LineHinge Hinge);

        /// <summary>
        /// Returns array of line hinge objects.
        /// </summary>
        /// <returns>Line hinge array.</returns>
        LineHinge[] GetLineHinges();

        /// <summary>
        /// Sets array of line hinges.
        /// </summary>
        /// <param name="Hinges">Hinge array set.</param>
        void SetLineHinges([In] ref LineHinge[] Hinges);

        /// <summary>
        /// Returns the number of cross-sections.
        /// </summary>
        /// <returns>Section count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetCrossSectionCount();

        /// <summary>
        /// Gets cross-section.
        /// </summary>
        /// <param name="No">Section number.</param>
        /// <param name="At">The way of accessing sections.</param>
        /// <returns>Section object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ICrossSection GetCrossSection([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets cross-section.
        /// </summary>
        /// <param name="CrossSection">Section set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ICrossSection SetCrossSection([In]ref CrossSection CrossSection);

        /// <summary>
        /// Returns array of cross-section objects.
        /// </summary>
        /// <returns>Section array.</returns>
        CrossSection[] GetCrossSections();

        /// <summary>
        /// Sets array of cross sections.
        /// </summary>
        /// <param name="CrossSections">Section array set.</param>
        void SetCrossSections([In] ref CrossSection[] CrossSections);

        /// <summary>
        /// Returns the number of member hinges.
        /// </summary>
        /// <returns>Hinge count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMemberHingeCount();

        /// <summary>
        /// Gets member hinge.
        /// </summary>
        /// <param name="No">Hinge number.</param>
        /// <param name="At">The way of accesing hinges.</param>
        /// <returns>Hinge object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberHinge GetMemberHinge([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member hinge.
        /// </summary>
        /// <param name="Hinge">Hinge set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberHinge SetMemberHinge([In]ref MemberHinge Hinge);

        /// <summary>
        /// Returns array of member hinge objects.
        /// </summary>
        /// <returns>Member hinge array.</returns>
        MemberHinge[] GetMemberHinges();

        /// <summary>
        /// Sets array of member hinges.
        /// </summary>
        /// <param name="Hinges">Hinge array set.</param>
        void SetMemberHinges([In] ref MemberHinge[] Hinges);

        /// <summary>
        /// Returns the number of member eccentricities.
        /// </summary>
        /// <returns>Eccentricity count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMemberEccentricityCount();

        /// <summary>
        /// Gets member eccentricity.
        /// </summary>
        /// <param name="No">Eccentricity number.</param>
        /// <param name="At">The way of accessing eccentricities.</param>
        /// <returns>Eccentricity object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberEccentricity GetMemberEccentricity([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member eccentricity.
        /// </summary>
        /// <param name="Eccentricity">Eccentricity set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberEccentricity SetMemberEccentricity([In]ref MemberEccentricity Eccentricity);

        /// <summary>
        /// Returns array of member eccentricity objects.
        /// </summary>
        /// <returns>Member eccentricity array.</returns>
        MemberEccentricity[] GetMemberEccentricities();
        /// <summary>
        /// Sets array of member eccentricities.
        /// </summary>
        /// <param name="Eccentricities">Eccentricity array set.</param>
        void SetMemberEccentricities([In] ref MemberEccentricity[] Eccentricities);

        /// <summary>
        /// Returns the number of member divisions.
        /// </summary>
        /// <returns>Division count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMemberDivisionCount();

        /// <summary>
        /// Gets member division.
        /// </summary>
        /// <param name="No">Division number.</param>
        /// <param name="At">The way of accessing divisions.</param>
        /// <returns>Division object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberDivision GetMemberDivision([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member division.
        /// </summary>
        /// <param name="Division">Division set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberDivision SetMemberDivision([In]ref MemberDivision Division);

        /// <summary>
        /// Returns array of member division objects.
        /// </summary>
        /// <returns>Member division array.</returns>
        MemberDivision[] GetMemberDivisions();

        /// <summary>
        /// Sets array of member divisions.
        /// </summary>
        /// <param name="Divisions">Division array set.</param>
        void SetMemberDivisions([In] ref MemberDivision[] Divisions);

        /// <summary>
        /// Returns the number of members.
        /// </summary>
        /// <returns>Member count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMemberCount();

        /// <summary>
        /// Gets member.
        /// </summary>
        /// <param name="No">Member number.</param>
        /// <param name="At">The way of accessing members.</param>
        /// <returns>Member object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMember GetMember([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member.
        /// </summary>
        /// <param name="Member">Member set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMember SetMember([In]ref Member Member);

        /// <summary>
        /// Returns array of member objects.
        /// </summary>
        /// <returns>Member array.</returns>
        Member[] GetMembers();

        /// <summary>
        /// Sets array of members.
        /// </summary>
        /// <param name="Members">Member array set.</param>
        void SetMembers([In] ref Member[] Members);

        /// <summary>
        /// Returns the number of rib.
        /// </summary>
        /// <returns>Member count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetRibCount();

        /// <summary>
        /// Gets member.
        /// </summary>
        /// <param name="No">Member number.</param>
        /// <param name="At">The way of accessing membes.</param>
        /// <returns>Member object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IRib GetRib([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member.
        /// </summary>
        /// <param name="Rib">Member set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IRib SetRib([In]ref Rib Rib);

        /// <summary>
        /// Returns array of member objects.
        /// </summary>
        /// <returns>Member array.</returns>
        Rib[] GetRibs();

        /// <summary>
        /// Sets array of ribs.
        /// </summary>
        /// <param name="Ribs">Member array set.</param>
        void SetRibs([In] ref Rib[] Ribs);

        /// <summary>
        /// Returns the number of member elastic foundations.
        /// </summary>
        /// <returns>Foundation count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMemberElasticFoundationCount();

        /// <summary>
        /// Gets member  elastic foundation.
        /// </summary>
        /// <param name="No">Elastic foundation number.</param>
        /// <param name="At">The way of accessing foundations.</param>
        /// <returns>Foundation object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberElasticFoundation GetMemberElasticFoundation([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member elastic foundation.
        /// </summary>
        /// <param name="Foundation">Elastic foundation set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberElasticFoundation SetMemberElasticFoundation([In]ref MemberElasticFoundation Foundation);

        /// <summary>
        /// Returns array of member elastic foundation objects.
        /// </summary>
        /// <returns>Member elastic foundation array.</returns>
        MemberElasticFoundation[] GetMemberElasticFoundations();

        /// <summary>
        /// Sets array of member elastic foundations.
        /// </summary>
        /// <param name="Foundations">Foundation array set.</param>
        void SetMemberElasticFoundations([In] ref MemberElasticFoundation[] Foundations);

        /// <summary>
        /// Returns the number of member nonlinearities.
        /// </summary>
        /// <returns>Nonlinearity count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMemberNonlinearityCount();

        /// <summary>
        /// Gets member nonlinearity.
        /// </summary>
        /// <param name="No">Nonlinearity number.</param>
        /// <param name="At">The way of accessing nonlinearities.</param>
        /// <returns>Nonlinearity object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberNonlinearity GetMemberNonlinearity([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member nonlinearity.
        /// </summary>
        /// <param name="Nonlinearity">Nonlinearity set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberNonlinearity SetMemberNonlinearity(ref MemberNonlinearity Nonlinearity);

        /// <summary>
        /// Returns array of member nonlinearity objects.
        /// </summary>
        /// <returns>Member nonlinearity array.</returns>
        MemberNonlinearity[] GetMemberNonlinearities();

        /// <summary>
        /// Sets array of member nonlinearities.
        /// </summary>
        /// <param name="Nonlinearities">Nonlinearity array set.</param>
        void SetMemberNonlinearities([In] ref MemberNonlinearity[] Nonlinearities);

        /// <summary>
        /// Returns the number of sets of members.
        /// </summary>
        /// <returns>Set count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetSetOfMembersCount();

        /// <summary>
        /// Gets member set.
        /// </summary>
        /// <param name="No">Set number.</param>
        /// <param name="At">The way of accessing member sets.</param>
        /// <returns>Member set object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISetOfMembers GetSetOfMembers([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets member set.
        /// </summary>
        /// <param name="Set">Set set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ISetOfMembers SetSetOfMembers([In]ref SetOfMembers Set);

        /// <summary>
        /// Returns array of member set objects.
        /// </summary>
        /// <returns>Member set array.</returns>
        SetOfMembers[] GetSetsOfMembers();

        /// <summary>
        /// Sets array of sets of members.
        /// </summary>
        /// <param name="Sets">Set array set.</param>
        void SetSetsOfMembers([In] ref SetOfMembers[] Sets);

        /// <summary>
        /// Returns the number of intersections of surfaces.
        /// </summary>
        /// <returns>Intersection count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetIntersectionOfSurfacesCount();

        /// <summary>
        /// Gets surface intersection.
        /// </summary>
        /// <param name="No">Intersection number.</param>
        /// <param name="At">The way of accessing intersections.</param>
        /// <returns>Intersection object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IIntersectionOfSurfaces GetIntersectionOfSurfaces([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets surface intersection.
        /// </summary>
        /// <param name="Intersection">Intersection of surfaces set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IIntersectionOfSurfaces SetIntersectionOfSurfaces(ref IntersectionOfSurfaces Intersection);

        /// <summary>
        /// Returns array of surface intersection objects.
        /// </summary>
        /// <returns>Surface intersection array.</returns>
        IntersectionOfSurfaces[] GetIntersectionsOfSurfaces();

        /// <summary>
        /// Sets array of intersections of surfaces.
        /// </summary>
        /// <param name="Intersections">Intersection array set.</param>
        void SetIntersectionsOfSurfaces([In] ref IntersectionOfSurfaces[] Intersections);

        /// <summary>
        /// Returns the number of FE mesh refinements.
        /// </summary>
        /// <returns>Refinement count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetFeMeshRefinementCount();

        /// <summary>
        /// Gets FE mesh refinement.
        /// </summary>
        /// <param name="No">Refinement number.</param>
        /// <param name="At">The way of accessing refinements.</param>
        /// <returns>Refinement object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeMeshRefinement GetFeMeshRefinement([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets FE mesh refinement.
        /// </summary>
        /// <param name="Refinement">Refinement set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeMeshRefinement SetFeMeshRefinement([In]ref FeMeshRefinement Refinement);

        /// <summary>
        /// Returns array of FE mesh refinement objects.
        /// </summary>
        /// <returns>FE mesh refinement array.</returns>
        FeMeshRefinement[] GetFeMeshRefinements();

        /// <summary>
        /// Sets array of FE mesh refinements.
        /// </summary>
        /// <param name="Refinements">Refinement array set.</param>
        void SetFeMeshRefinements([In] ref FeMeshRefinement[] Refinements);

        /// <summary>
        /// Returns the number of nodal releases.
        /// </summary>
        /// <returns>Release count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetNodalReleaseCount();

        /// <summary>
        /// Gets nodal release.
        /// </summary>
        /// <param name="No">Release number.</param>
        /// <param name="At">The way of accessing releases.</param>
        /// <returns>Release object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        INodalRelease GetNodalRelease([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets nodal release.
        /// </summary>
        /// <param name="Release">Release set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        INodalRelease SetNodalRelease([In]ref NodalRelease Release);

        /// <summary>
        /// Returns array of nodal release objects.
        /// </summary>
        /// <returns>Release array.</returns>
        NodalRelease[] GetNodalReleases();

        /// <summary>
        /// Sets array of nodal releases.
        /// </summary>
        /// <param name="Releases">Release array set.</param>
        void SetNodalReleases([In] ref NodalRelease[] Releases);

        /// <summary>
        /// Returns the number of line release types.
        /// </summary>
        /// <returns>Type count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetLineReleaseTypeCount();

        /// <summary>
        /// Gets line release type.
        /// </summary>
        /// <param name="No">Type number.</param>
        /// <param name="At">The way of accessing line release types.</param>
        /// <returns>Type object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineReleaseType GetLineReleaseType([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets line release type.
        /// </summary>
        /// <param name="Type">Type set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineReleaseType SetLineReleaseType([In]ref LineReleaseType Type);

        /// <summary>
        /// Returns array of line release type objects.
        /// </summary>
        /// <returns>Line release type array.</returns>
        LineReleaseType[] GetLineReleaseTypes();

        /// <summary>
        /// Sets array of line release types.
        /// </summary>
        /// <param name="Types">Type array set.</param>
        void SetLineReleaseTypes([In] ref LineReleaseType[] Types);

        /// <summary>
        /// Returns the number of line releases.
        /// </summary>
        /// <returns>Release count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetLineReleaseCount();

        /// <summary>
        /// Gets line release.
        /// </summary>
        /// <param name="No">Release number.</param>
        /// <param name="At">The way of accessing releases.</param>
        /// <returns>Release object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineRelease GetLineRelease([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets line release.
        /// </summary>
        /// <param name="Release">Release set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineRelease SetLineRelease([In]ref LineRelease Release);

        /// <summary>
        /// Returns array of line release objects.
        /// </summary>
        /// <returns>Release array.</returns>
        LineRelease[] GetLineReleases();
        /// <summary>
        /// Sets array of line releases.
        /// </summary>
        /// <param name="Releases">Release array set.</param>
        void SetLineReleases([In] ref LineRelease[] Releases);

        /// <summary>
        /// Returns the number of connection eccentricities.
        /// </summary>
        /// <returns>Eccentricity count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetConnectionEccentricityCount();

        /// <summary>
        /// Gets connection eccentricity.
        /// </summary>
        /// <param name="No">Eccentricity number.</param>
        /// <param name="At">The way of accessing eccentricities.</param>
        /// <returns>Eccentricity object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnectionEccentricity GetConnectionEccentricity([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets connection eccentricity.
        /// </summary>
        /// <param name="Eccentricity">Eccentricity set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnectionEccentricity SetConnectionEccentricity([In]ref ConnectionEccentricity Eccentricity);

        /// <summary>
        /// Returns array of connection eccentricity objects.
        /// </summary>
        /// <returns>Connection eccentricity array.</returns>
        ConnectionEccentricity[] GetConnectionEccentricities();

        /// <summary>
        /// Sets array of connection eccentricities.
        /// </summary>
        /// <param name="Eccentricities">Eccentricity array set.</param>
        void SetConnectionEccentricities([In] ref ConnectionEccentricity[] Eccentricities);

        /// <summary>
        /// Returns the number of connections of two members.
        /// </summary>
        /// <returns>Connection count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetConnectionOfTwoMembersCount();

        /// <summary>
        /// Gets connection of two members.
        /// </summary>
        /// <param name="No">Connection number.</param>
        /// <param name="At">The way of accessing connections.</param>
        /// <returns>Connection object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnectionOfTwoMembers GetConnectionOfTwoMembers([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets connection of two members.
        /// </summary>
        /// <param name="Connection">Connection of two members set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnectionOfTwoMembers SetConnectionOfTwoMembers([In]ref ConnectionOfTwoMembers Connection);

        /// <summary>
        /// Returns array of connection of two members objects.
        /// </summary>
        /// <returns>Connection of two members array.</returns>
        ConnectionOfTwoMembers[] GetConnectionsOfTwoMembers();

        /// <summary>
        /// Sets array of connections of two members.
        /// </summary>
        /// <param name="Connections">Connection array set.</param>
        void SetConnectionsOfTwoMembers([In] ref ConnectionOfTwoMembers[] Connections);

        /// <summary>
        /// Returns the number of tendon.
        /// </summary>
        /// <returns>Tendon count.</returns>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetTendonCount();

        /// <summary>
        /// Gets tendon.
        /// </summary>
        /// <param name="No">Tendon number.</param>
        /// <param name="At">The way of accessing sections.</param>
        /// <returns>Tendons object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITendon GetTendon([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets tendon.
        /// </summary>
        /// <param name="Tendon">Tendon set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITendon SetTendon([In]ref Tendon Tendon);

        /// <summary>
        /// Returns array of tendon objects.
        /// </summary>
        /// <returns>Sections array.</returns>
        Tendon[] GetTendons();

        /// <summary>
        /// Sets array of tendons.
        /// </summary>
        /// <param name="Tendons">Tendons array set.</param>
        void SetTendons([In] ref Tendon[] Tendons);

        /// <summary>
        /// Gets line support.
        /// </summary>
        /// <param name="No">Support number.</param>
        /// <param name="At">The way of accessing supports.</param>
        /// <returns>Support object.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineSupport2 GetLineSupport2([In][MarshalAs(UnmanagedType.I4)]int No, [In]ItemAt At);

        /// <summary>
        /// Sets support.
        /// </summary>
        /// <param name="Support">Support set.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineSupport2 SetLineSupport2([In]ref LineSupport2 Support);

        /// <summary>
        /// Returns array of line support objects.
        /// </summary>
        /// <returns>Line support array.</returns>
        LineSupport2[] GetLineSupports2();

        /// <summary>
        /// Sets array of line supports.
        /// </summary>
        /// <param name="Supports">Support array set.</param>
        void SetLineSupports2([In] ref LineSupport2[] Supports);

        #endregion
    }
}
