/*
 * Declares the COM interfaces through which managed code reaches objects of a native structural
 * model: collections of nodes, non-composite deck properties, other section properties and pile
 * configurations, the items those collections return, and standalone material and pile records.
 * Each collection pairs GetCount with GetAt, so callers read the count and then fetch items by
 * index. In the three property and configuration collections, Get instead takes the integer that
 * their items expose as lUID. No interface holds state of its own: every member is an InternalCall
 * stub that the runtime forwards to the COM object, so all data stays on the native side.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// TypeLibType 0x1040 combines the dual and dispatchable flags, and with no InterfaceType
    /// attribute the interface is treated as dual. Early-bound calls therefore go through vtable
    /// slots taken in declaration order. Reordering, inserting or removing members here shifts
    /// every later slot and calls the wrong native method, while DispIds only steer late-bound
    /// IDispatch calls.
    /// </summary>
    [ComImport, Guid("90F200F5-723F-406B-813F-E4489F107BCA"), TypeLibType(((short) 0x1040))]
    public interface INodes
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        INode GetAt([In] int lIndex);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so whatever value
        /// is boxed into varFilterCriteria crosses unchanged in type. The int result comes straight
        /// back from the native call.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int Filter([In] ENodeFilter eNodesFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INode GetClosestNode([In] double dX, [In] double dY, [In] double dZ);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        INode Get([In] int l3DIndex);
    }

    /// <summary>
    /// Unlike IOtherSectProp, IPile and IPileConfiguration, this item's lUID has a setter, so the
    /// identifier can be written through this interface.
    /// </summary>
    [ComImport, Guid("8D179468-46D0-4E80-8B0B-7291BC9CA71D"), TypeLibType(((short) 0x1040))]
    public interface INonCompDeckProp
    {
        [DispId(1)]
        double dSelfWeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        [DispId(2)]
        double dEffectiveThickness { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
        [DispId(3)]
        double dPoissonsRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        [DispId(4)]
        double dElasticModulus { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        /// <summary>
        /// Both accessors marshal the string as a COM BSTR, so a .NET string crosses without manual
        /// allocation or freeing.
        /// </summary>
        [DispId(5)]
        string strLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        /// <summary>
        /// The flag crosses as a 32-bit integer, not a bool, so any conversion to a boolean happens
        /// on the caller's side.
        /// </summary>
        [DispId(7)]
        int bApplyStiffnessModFactor { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        /// <summary>
        /// The getter fills six out values in the same order that the setter takes them. Writing
        /// back values just read means passing pF11 through pM12 as dF11 through dM12, position for
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void GetStiffnessModifierFactors(out double pF11, out double pF22, out double pF12, out double pM11, out double pM22, out double pM12);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void SetStiffnessModifierFactors([In] double dF11, [In] double dF22, [In] double dF12, [In] double dM11, [In] double dM22, [In] double dM12);
        /// <summary>
        /// dAngle carries DispId 10, while the two methods above carry 0x10 and 0x11 (16 and 17).
        /// DispIds need not follow declaration order, but the vtable does, so this property's get
        /// and set slots come after the stiffness-factor methods.
        /// </summary>
        [DispId(10)]
        double dAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In] set; }
    }

    [ComImport, Guid("8C3ECA37-ED91-470F-B0A2-F4999CCCFBC0"), TypeLibType(((short) 0x1040))]
    public interface INonCompDeckProps
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INonCompDeckProp GetAt([In] int lIndex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INonCompDeckProp Get([In] int lUID);
        /// <summary>
        /// Only the label is supplied at creation; the numeric values are set afterwards through
        /// the returned item's setters.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INonCompDeckProp Add([In, MarshalAs(UnmanagedType.BStr)] string strLabel);
    }

    /// <summary>
    /// Exposes three read-write doubles and no identifier or label.
    /// </summary>
    [ComImport, TypeLibType(((short) 0x1040)), Guid("5C49963D-CA30-42D9-BB0D-84619690FAF6")]
    public interface IOtherMaterial
    {
        [DispId(1)]
        double dE { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        [DispId(2)]
        double dSelfWeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
        [DispId(3)]
        double dPoissonsRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }

    [TypeLibType(((short) 0x1040)), Guid("AB1414C0-3053-4C12-969C-E88ED1DC1DC5"), ComImport]
    public interface IOtherSectProp
    {
        /// <summary>
        /// lUID and eMemType are get-only here. The member type can only be supplied when the item
        /// is created through IOtherSectProps.Add.
        /// </summary>
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        EUniqueMemberTypeID eMemType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        string strLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        double dDepth { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        double dWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
        [DispId(6)]
        double dArea { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        [DispId(7)]
        double dMomInertiaMajor { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        [DispId(8)]
        double dMomInertiaMinor { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        double dShearAreaMajor { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
        [DispId(10)]
        double dShearAreaMinor { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In] set; }
        [DispId(11)]
        double dTorsionConstant { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] set; }
        /// <summary>
        /// Both lookups take their selector as a BSTR and return further COM interfaces rather than
        /// plain values.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProperties GetProperties([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        IProperty GetProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropName);
    }

    [ComImport, Guid("971011C2-2C57-4FCC-B64F-552483C9B8E5"), TypeLibType(((short) 0x1040))]
    public interface IOtherSectProps
    {
        /// <summary>
        /// The argument order differs from the property order on IOtherSectProp: width comes before
        /// depth, and the torsion constant comes before the two shear areas. Passing values in
        /// property order, for example depth 0.5 then width 0.3, would store 0.5 as the width and
        /// 0.3 as the depth.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOtherSectProp Add([In, MarshalAs(UnmanagedType.BStr)] string bstName, [In] EUniqueMemberTypeID eMemType, [In] double dWidth, [In] double dDepth, [In] double dArea, [In] double dMomInertiaMajor, [In] double dMomInertiaMinor, [In] double dTorsionConstant, [In] double dMajorShearArea, [In] double dMinorShearArea);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOtherSectProp GetAt([In] int lIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        IOtherSectProp Get([In] int lUID);
        /// <summary>
        /// The criteria travel as a VARIANT, as in INodes.Filter; the parameter shares its name
        /// with its enum type, which C# allows.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        int Filter([In] EOtherSectPropsFilter EOtherSectPropsFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        /// <summary>
        /// Removal is keyed by the same integer Get takes, not by the GetAt position, and the
        /// native call's int result is passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int Delete([In] int lUID);
        /// <summary>
        /// Takes its selector string as a BSTR, like IOtherSectProp.GetProperties, and returns a
        /// COM interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        IPropertyDefinitions GetPropertyDefinitions([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }

    /// <summary>
    /// lUID is read-only, while the label, diameter and the three capacity values can all be
    /// written.
    /// </summary>
    [TypeLibType(((short) 0x1040)), Guid("C24EAA94-FEC5-4183-9FC7-0C751FA70019"), ComImport]
    public interface IPile
    {
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        string strLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        double dDiameter { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        [DispId(4)]
        double dCompressionCap { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        double dTensionCap { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
        [DispId(6)]
        double dShearCap { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
    }

    [ComImport, TypeLibType(((short) 0x1040)), Guid("40725B76-CFA7-41EA-86DE-20278A7FCF78")]
    public interface IPileConfiguration
    {
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// The configuration kind stays writable after creation, even though the collection offers
        /// only AddRectangular to create one.
        /// </summary>
        [DispId(2)]
        EPileConfiguration eConfiguration { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
        [DispId(3)]
        string strLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        int lNumVertRows { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        int lNumHorizRows { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
    }

    [Guid("3A092F8C-8A28-4EEA-9A0B-FCB1282CCE62"), TypeLibType(((short) 0x1040)), ComImport]
    public interface IPileConfigurations
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IPileConfiguration GetAt([In] int lIndex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPileConfiguration Get([In] int lUID);
        /// <summary>
        /// The two row counts map to lNumVertRows and lNumHorizRows of the returned item, in that
        /// order. For example, AddRectangular("P", 2, 3) gives 2 vertical and 3 horizontal rows.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        IPileConfiguration AddRectangular([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lNumVertRows, [In] int lNumHorizRows);
        /// <summary>
        /// Deletion takes the lUID value, like Get, and returns the native int result directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int Delete([In] int lUID);
    }
}
