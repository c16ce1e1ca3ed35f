/*
 * Declares the part of the Robot COM object model that the connection code calls: enums for object
 * kinds and quit options, and interfaces for the application, project, collections, bars and
 * nodes. The TypeIdentifier and Guid attributes let these local declarations be treated as
 * equivalent to the COM library's embedded types. Each DispId gives the dispatch id that a member
 * is called by through COM. Only the members used elsewhere are declared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// Values must match the COM library's constants, not their order here. I_OT_OBJECT (-2) is the
    /// selection ActivateInBIM fills with members, and I_OT_NODE the one it fills with connections.
    /// </summary>
    [TypeIdentifier("F3A37BD0-AA2D-11D2-9844-0080C86BE4DF", "RobotOM.IRobotObjectType")]
    public enum IRobotObjectType
    {
        I_OT_NODE = 0,
        I_OT_BAR = 1,
        I_OT_PANEL = 4,
        I_OT_FINITE_ELEMENT = 5,
        I_OT_GEOMETRY = 6,
        I_OT_FAMILY = 3,
        I_OT_CASE = 2,
        I_OT_OBJECT = -2,
        I_OT_UNDEFINED = -1,
        I_OT_VOLUME = 7,
    }


    /// <summary>
    /// Project gives the open document; ActivateInBIM sets Interactive to 1 after refreshing the
    /// view.
    /// </summary>
    [ComImport]
    [CompilerGenerated]
    [Guid("F787078F-CDE5-11D1-8FF1-00A02447BAAE")]
    [TypeIdentifier]
    public interface IRobotApplication
    {
        [DispId(1)]
        int Visible { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set; }
        [DispId(1610743810)]
        int Interactive { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743810)] [param: In] set; }
        [DispId(2)]
        RobotProject Project { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void Quit([In] IRobotQuitOption quit_option);
    }

    [ComImport]
    [CompilerGenerated]
    [Guid("97185C20-BC4A-11D2-9854-0080C86BE4DF")]
    [TypeIdentifier]
    public interface IRobotBar : IRobotDataObject
    {

        [DispId(1610743808)]
        int Number { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; }
    }

    /// <summary>
    /// Get returns untyped dispatch objects, which callers cast to IRobotNode or IRobotBar; callers
    /// in this program index from 1 to Count.
    /// </summary>
    [ComImport]
    [CompilerGenerated]
    [Guid("93ED3020-A634-11D2-9840-0080C86BE4DF")]
    [TypeIdentifier]
    public interface IRobotCollection
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; }


        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Get([In] int idx);
    }

    [ComImport]
    [CompilerGenerated]
    [Guid("BC4268D0-B46D-11D2-984A-0080C86BE4DF")]
    [TypeIdentifier]
    public interface IRobotNode : IRobotDataObject
    {
        [DispId(1610743808)]
        int Number { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; }
    }

    [ComImport]
    [CompilerGenerated]
    [Guid("6D348833-EFBF-11D1-9783-0080C86BE4DF")]
    [TypeIdentifier]
    public interface IRobotProject
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Close();
        [DispId(1610743814)]
        RobotViewMngr ViewMngr{[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743814)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743816)]
        RobotStructure Structure{[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743816)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743818)]
        string FileName{[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743818)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    }

    /// <summary>
    /// CloseRobotApp quits with I_QO_DISCARD_CHANGES, so unsaved edits are dropped without a
    /// prompt.
    /// </summary>
    [TypeIdentifier("F3A37BD0-AA2D-11D2-9844-0080C86BE4DF", "RobotOM.IRobotQuitOption")]
    public enum IRobotQuitOption
    {
        I_QO_DISCARD_CHANGES = 0,
        I_QO_PROMPT_TO_SAVE_CHANGES = 1,
        I_QO_SAVE_CHANGES = 2,
    }
}
