/*
 * Declares the COM contract through which .NET code drives a model held by the host application.
 * Through it the caller reaches the model's application, metadata, axis settings, structural data,
 * loads, results, mesh, view, work plane and grid. The interface is IUnknown-based, so the runtime
 * calls each member by its slot position, and the declaration order is the binary layout. A
 * failing HRESULT becomes an exception, and each return value comes from the native out-parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// <para>Interface for RF model creation.</para>
    /// <para>(The interface guid is DAF320B6-FA2C-47E6-B74B-C35C8CDFFE84.)</para>
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("DAF320B6-FA2C-47E6-B74B-C35C8CDFFE84")]
    public interface IrfStructure
    {
        IrfApplication rfGetApplication();
        String rfGetStructureName();
        String rfGetStructureDescription();
        String rfGetStructureComment();
        String rfGetStructureID();
        void rfSetStructureDescription([In, MarshalAs(UnmanagedType.BStr)] String desc);
        void rfSetStructureComment([In, MarshalAs(UnmanagedType.BStr)] String comment);
        void rfSetStructureID([In, MarshalAs(UnmanagedType.BStr)] String ID);
        void rfSaveStructure([In, MarshalAs(UnmanagedType.BStr)] String name);
        void rfCloseStructure();
        String rfGetProjectName();
        String rfGetProjectDescription();
        String rfGetProjectPath();
        RF_ZAXIS_DIRECTION rfGetZAxisDirection();
        void rfSetZAxisDirection([In] RF_ZAXIS_DIRECTION direction, [In] Boolean recalculate);
        IrfStructuralData rfGetStructuralData();
        IrfLoads rfGetLoads();
        IrfResults rfGetResults();
        IrfGuideObjects rfGetGuideObjects();
        IrfMeshSettings rfGetMeshSettings();
        void rfRegenerateMesh();
        IrfView rfGetActiveView();

        /// <summary>
        /// The module comes back as a raw IUnknown wrapped in an Object. Casting it to a known
        /// interface issues QueryInterface, and the cast throws InvalidCastException when the
        /// object does not support that interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object rfGetModule([In, MarshalAs(UnmanagedType.BStr)] String moduleName);

        void rfClean();
        RF_WORK_PLANE rfGetWorkPlane();
        void rfSetWorkPlane([In] ref RF_WORK_PLANE pPlane);
        RF_GRID rfGetGrid();
        void rfSetGrid([In] ref RF_GRID pGrid);
    }
}
