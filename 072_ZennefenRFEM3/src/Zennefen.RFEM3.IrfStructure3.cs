/*
 * Third form of the model interface, adding structure and temp paths, a modified-flag setter,
 * local z-axis direction accessors and protocol access. It repeats the full layout of
 * IrfStructure2, which itself includes IrfStructure, as new declarations, because the runtime
 * builds the vtable only from members declared on this interface. Its own six members come after
 * that layout. An object obtained as IrfStructure can be cast to this interface when the host
 * supports it.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// <para>Interface for RF model creation.</para>
    /// <para>(The interface guid is BA08FEF8-7F28-4EAC-9363-3AFCCDF29352.)</para>
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("BA08FEF8-7F28-4EAC-9363-3AFCCDF29352")]
    public interface IrfStructure3 : IrfStructure2
    {
        new IrfApplication rfGetApplication();
        new String rfGetStructureName();
        new String rfGetStructureDescription();
        new String rfGetStructureComment();
        new String rfGetStructureID();
        new void rfSetStructureDescription([In, MarshalAs(UnmanagedType.BStr)] String desc);
        new void rfSetStructureComment([In, MarshalAs(UnmanagedType.BStr)] String comment);
        new void rfSetStructureID([In, MarshalAs(UnmanagedType.BStr)] String ID);
        new void rfSaveStructure([In, MarshalAs(UnmanagedType.BStr)] String name);
        new void rfCloseStructure();
        new String rfGetProjectName();
        new String rfGetProjectDescription();
        new String rfGetProjectPath();
        new RF_ZAXIS_DIRECTION rfGetZAxisDirection();
        new void rfSetZAxisDirection([In] RF_ZAXIS_DIRECTION direction, [In] Boolean recalculate);
        new IrfStructuralData rfGetStructuralData();
        new IrfLoads rfGetLoads();
        new IrfResults rfGetResults();
        new IrfGuideObjects rfGetGuideObjects();
        new IrfMeshSettings rfGetMeshSettings();
        new void rfRegenerateMesh();
        new IrfView rfGetActiveView();

        [return: MarshalAs(UnmanagedType.IUnknown)]
        new Object rfGetModule([In, MarshalAs(UnmanagedType.BStr)] String moduleName);

        new void rfClean();
        new RF_WORK_PLANE rfGetWorkPlane();
        new void rfSetWorkPlane([In] ref RF_WORK_PLANE pPlane);
        new RF_GRID rfGetGrid();
        new void rfSetGrid([In] ref RF_GRID pGrid);
        /// <summary>
        /// These three repeat the IrfStructure2 additions and must stay after rfSetGrid, which
        /// matches their slot order there.
        /// </summary>
        new void rfSetStructureName([In, MarshalAs(UnmanagedType.BStr)] String name);
        new void rfActivate();
        new IrfMeshSettings2 rfGetMeshSettings2();

        /// <summary>
        /// The paths come back as BSTRs, which default COM string marshaling turns into managed
        /// strings.
        /// </summary>
        String rfGetStructurePath();
        String rfGetStructureTempPath();
        void rfSetModified();
        /// <summary>
        /// Unlike rfSetZAxisDirection, the local setter takes no recalculate flag.
        /// </summary>
        RF_ZAXIS_DIRECTION rfGetLocalZAxisDirection();
        void rfSetLocalZAxisDirection([In] RF_ZAXIS_DIRECTION direction);
        IrfProtocols rfGetProtocols();
    }
}
