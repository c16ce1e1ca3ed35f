/*
 * Extends the model interface with renaming, activation and a second mesh-settings accessor. .NET
 * does not place inherited members into a ComImport interface's vtable. So every base member is
 * declared again with new, in the base's exact order, before the additions, and the added members
 * take the slots after the inherited ones.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// <para>Interface for RF model creation.</para>
    /// <para>(The interface guid is 6A966EE9-6EB7-4B73-ABE8-725F75754659.)</para>
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6A966EE9-6EB7-4B73-ABE8-725F75754659")]
    public interface IrfStructure2 : IrfStructure
    {
        /// <summary>
        /// These declarations fill the inherited slots. Dropping or reordering one shifts each
        /// later slot, and calls then land on the wrong native method.
        /// </summary>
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
        /// This is the first slot past the base layout. Members appended after rfGetMeshSettings2
        /// leave every earlier slot where it is.
        /// </summary>
        void rfSetStructureName([In, MarshalAs(UnmanagedType.BStr)] String name);
        void rfActivate();
        IrfMeshSettings2 rfGetMeshSettings2();
    }
}
