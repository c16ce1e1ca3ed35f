/*
 * Declares managed views of native COM interfaces for model objects, so .NET code can read, write
 * and delete those objects through interface pointers returned by the native side. Each interface
 * is IUnknown-based, so calls bind by vtable slot in declaration order, and each GUID is the IID
 * queried when a returned pointer is cast. A typical object exposes a GetData/SetData pair that
 * copies a whole struct out or in, plus Delete. Derived interfaces repeat their base members
 * before adding their own. INotify and the three delegates describe a status, error and question
 * exchange.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Zennefen.RFEM5 {
    // Interfaces
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1D14AF98-68CB-4D00-A393-0A07B863D09B")]
    public interface INodalLoad
    {
        /// <summary>
        /// Declaration order here is the vtable layout, so inserting or reordering members shifts
        /// every later slot and calls reach the wrong native method. Without PreserveSig, a failing
        /// HRESULT is thrown as an exception, and the returned struct is the method's retval
        /// out-parameter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        NodalLoad GetData();
        /// <summary>
        /// The struct is passed by pointer but marked input-only for the marshaler, so SetData
        /// writes the caller's values and does not change them on the way back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref NodalLoad Load);
        /// <summary>
        /// Delete occupies the third slot, after the getter and setter, and the same triple repeats
        /// across most of these interfaces.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
    }

    /// <summary>
    /// Has the same GetData/SetData/Delete triple as INodalLoad under its own IID, and the three
    /// slots must stay in this order.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E1C9E0E2-A401-4D0F-B5FF-4E27FC1A2C82")]
    public interface INodalRelease
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        NodalRelease GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref NodalRelease Release);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
    }

    /// <summary>
    /// Adds a fourth slot after the shared triple that exposes the support's nonlinearity for one
    /// direction.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DE02350E-7EDD-42C9-A796-C91D8089090B")]
    public interface INodalSupport
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        NodalSupport GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref NodalSupport Support);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// The result comes back as a bare IUnknown typed as object. The caller casts it to the
        /// interface it needs, and that cast makes the runtime query for that IID and throw
        /// InvalidCastException when the object does not support it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetNonlinearity([In] NonlinearityDirectionType Direction);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("276673A8-D88F-484F-8BDA-CD857589730D")]
    public interface INode
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Node GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref Node Node);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// SetCoorinateSystem fills the fourth slot. Binding is by slot and not by name, so the
        /// spelling has no effect on which native method runs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetCoorinateSystem([In] CoordinateSystemType CS);
    }

    /// <summary>
    /// Has only the two data slots and no Delete, so through this interface a diagram can be read
    /// and replaced but not removed.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3F56DA11-AFDE-4DD9-82D4-D431D1268B1D")]
    public interface INonlinearityDiagram
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        NonlinearityDiagram GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref NonlinearityDiagram Diagram);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E68F9EB4-0ED3-48AB-8CAE-F3F61B9732DE")]
    public interface INotify
    {
        /// <summary>
        /// With [Out][In] ref, the status travels as a BSTR in both directions, so an implementer
        /// can replace the text and the new string is marshaled back to the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CalculationStatus([Out][In][MarshalAs(UnmanagedType.BStr)]ref string Status);
        /// <summary>
        /// [Out][In] on the array asks the marshaler to copy the error entries in before the call
        /// and back out after it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CalculationFinished([Out][In]ErrorInfo[] Errors);
        /// <summary>
        /// Receives a single ErrorInfo by reference, and the bool result is the answer handed back
        /// to the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool Question([In]ref ErrorInfo Question);
    }

    /// <summary>
    /// These delegates mirror the three INotify methods parameter for parameter, including their
    /// marshaling attributes, so a handler matches the method it stands for. ComVisible(false)
    /// keeps them out of COM exposure.
    /// </summary>
    [ComVisible(false)]
    public delegate void INotify_CalculationFinishedEventHandler([Out][In]ErrorInfo[] Errors);

    /// <summary>
    /// Keeps the BStr ref form of CalculationStatus so a handler can rewrite the status text.
    /// </summary>
    [ComVisible(false)]
    public delegate void INotify_CalculationStatusEventHandler([Out][In][MarshalAs(UnmanagedType.BStr)]ref string Status);

    /// <summary>
    /// Returns bool like INotify.Question, so a handler supplies the answer.
    /// </summary>
    [ComVisible(false)]
    public delegate bool INotify_QuestionEventHandler([In]ref ErrorInfo Question);

    /// <summary>
    /// An IUnknown-based interop interface does not take its vtable from its base, so the ILine
    /// members are redeclared with new, in base order, to fill the first slots. GetExtraData and
    /// SetExtraData follow. Any member added to ILine must be added here at the same position.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8481EC07-50B3-4081-9382-C531D6200521")]
    public interface INurbSpline : ILine
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new Line GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetData([In] ref Line Line);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void Delete();
        /// <summary>
        /// Takes one double Param and returns the native pointer wrapped as ICoordinateSystem.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICoordinateSystem GetLocalCoordinateSystem([In] double Param);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new Point3D GetPointOnLine([In] double Param);
        /// <summary>
        /// Returns the type-specific NurbSpline struct, which is separate from the generic Line
        /// given by GetData. Each struct is read and written through its own pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        NurbSpline GetExtraData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetExtraData([In] ref NurbSpline Line);
    }

    /// <summary>
    /// Follows the INurbSpline pattern for surfaces: twelve redeclared ISurface members come first,
    /// then the NurbsSurface extra-data pair in the last two slots.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("241FC4EE-7E65-4F74-9783-318E7C0EC901")]
    public interface INurbsSurface : ISurface
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new Surface GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetData([In] ref Surface Surface);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void Delete();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new SurfaceGrid GetGrid();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetGrid([In] ref SurfaceGrid Grid);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new SurfaceAxes GetInputAxes();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetInputAxes([In] ref SurfaceAxes Axes);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new SurfaceAxes GetResultAxes();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetResultAxes([In] ref SurfaceAxes Axes);
        /// <summary>
        /// For surfaces, the coordinate system is looked up at a Point3D passed by [In] ref rather
        /// than at a double parameter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICoordinateSystem GetLocalCoordinateSystem([In] ref Point3D Point);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IVariableThickness GetVariableThickness();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IOrthotropicThickness GetOrthotropicThickness();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        NurbsSurface GetExtraData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetExtraData([In] ref NurbsSurface Surface);
    }

    /// <summary>
    /// Has two separate delete slots. Delete and DeleteWithLines are distinct native methods, so
    /// swapping their order would swap which one a call reaches.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7EE801C7-DF4B-49A4-8D72-00622E463689")]
    public interface IOpening
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Opening GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref Opening Opening);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteWithLines();
    }

    /// <summary>
    /// Only the untransformed stiffness matrix has a setter. GetTransformedStiffnessMatrix is
    /// read-only.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F85CB6AA-A6B7-4019-8F18-C8B03FB681F7")]
    public interface IOrthotropicThickness
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        SurfaceStiffness GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref SurfaceStiffness Stiffness);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        StiffnessMatrix GetStiffnessMatrix();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetStiffnessMatrix([In] ref StiffnessMatrix Matrix);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        StiffnessMatrix GetTransformedStiffnessMatrix();
    }

    /// <summary>
    /// Repeats the five base members in order, then adds GetData2/SetData2 carrying
    /// SurfaceStiffness2. Casting to this interface queries its own IID, so it fails with
    /// InvalidCastException on objects that expose only IOrthotropicThickness.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5BB98EEA-7653-494C-957A-26548ED2399D")]
    public interface IOrthotropicThickness2 : IOrthotropicThickness
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new SurfaceStiffness GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetData([In] ref SurfaceStiffness Stiffness);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new StiffnessMatrix GetStiffnessMatrix();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetStiffnessMatrix([In] ref StiffnessMatrix Matrix);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new StiffnessMatrix GetTransformedStiffnessMatrix();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        SurfaceStiffness2 GetData2();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData2([In] ref SurfaceStiffness2 Stiffness);
    }

    /// <summary>
    /// Matches INurbSpline: the same five ILine members are redeclared first, then a Parabola
    /// extra-data pair.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("35B1AF9E-6730-4429-984E-0556DA92E403")]
    public interface IParabola : ILine
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new Line GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetData([In] ref Line Line);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void Delete();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICoordinateSystem GetLocalCoordinateSystem([In] double Param);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new Point3D GetPointOnLine([In] double Param);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Parabola GetExtraData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetExtraData([In] ref Parabola Line);
    }
    
    /// <summary>
    /// Holds just a data pair with no Delete.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1462D9C2-5D19-4F0D-846E-153505DF99EE")]
    public interface IPartialActivity
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PartialActivity GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref PartialActivity Activity);
    }

    /// <summary>
    /// Matches INurbsSurface, with the twelve ISurface slots followed by a PipeSurface extra-data
    /// pair.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("E5DBF121-029D-45F4-8326-00B70B2B85FA")]
    public interface IPipeSurface : ISurface
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new Surface GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetData([In] ref Surface Surface);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void Delete();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new SurfaceGrid GetGrid();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetGrid([In] ref SurfaceGrid Grid);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new SurfaceAxes GetInputAxes();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetInputAxes([In] ref SurfaceAxes Axes);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new SurfaceAxes GetResultAxes();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetResultAxes([In] ref SurfaceAxes Axes);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICoordinateSystem GetLocalCoordinateSystem([In] ref Point3D Point);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IVariableThickness GetVariableThickness();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IOrthotropicThickness GetOrthotropicThickness();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PipeSurface GetExtraData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetExtraData([In] ref PipeSurface Surface);
    }

    /// <summary>
    /// Holds only a data pair, so a hinge is read and replaced through this interface and cannot be
    /// removed.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("41E4A121-812A-4851-BA65-8FD6F90662A6")]
    public interface IPlasticHinge
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        PlasticHinge GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref PlasticHinge Hinge);
    }

    /// <summary>
    /// Has getters only. Each call returns its own struct, so the header, date, numbering and
    /// company data are fetched separately.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B2739E3F-EFBA-4608-845D-956C11D68CD9")]
    public interface IProtocol
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ProtocolHeaderOptions GetHeaderOptions();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ProtocolDate GetDate();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ProtocolNumbering GetNumbering();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ProtocolCompany GetCompany();
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CD4714DA-54CB-4060-A8EC-BE7869A11ABF")]
    public interface IProtocols
    {
        /// <summary>
        /// Gives the number of protocols, which can be used to bound the No values passed to
        /// GetProtocol.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetProtocolCount();
        /// <summary>
        /// Selection depends on both No and the ItemAt value passed with it, and the result is
        /// wrapped as IProtocol.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProtocol GetProtocol([In] int No, [In] ItemAt At);
        /// <summary>
        /// Returns every protocol in one array. In COM interop, managed arrays default to SAFEARRAY
        /// marshaling.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Protocol[] GetProtocols();
    }

    /// <summary>
    /// Has the standard GetData/SetData/Delete triple.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("D2D814CB-5EAC-46C5-8E14-39268C23F360")]
    public interface IRadialDimension
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RadialDimension GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref RadialDimension Dimension);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
    }

    /// <summary>
    /// Holds a data pair with no Delete slot.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("AE5CBB3A-09EF-4782-8BB5-7A2295854436")]
    public interface IResultBeam
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultBeam GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref ResultBeam Beam);
    }

    /// <summary>
    /// Extends the standard triple with a result check, a quadratic-combination pair and a loadings
    /// pair, in that slot order.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("788520D2-12BE-49CB-B1ED-837C9E259C28")]
    public interface IResultCombination
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCombination GetData();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData([In] ref ResultCombination Combination);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// Reports whether the combination has results.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool HasResults();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        QuadraticCombination GetQuadraticCombination();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetQuadraticCombination([In] ref QuadraticCombination Combination);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        CombinationLoading[] GetLoadings();
        /// <summary>
        /// Because the array is passed by ref, the callee may hand back a different array, which
        /// then replaces the caller's reference.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetLoadings([In] ref CombinationLoading[] Loadings);
    }
}
