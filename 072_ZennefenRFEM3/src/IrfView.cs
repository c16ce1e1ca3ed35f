/*
 * Drives the graphics view over COM: viewpoint, load display and selection, perspective, named
 * partial views and result diagrams. IrfView2 adds object picking. Because IUnknown-based interop
 * interfaces take their vtable only from their own declarations, IrfView2 repeats every IrfView
 * member in the same order before rfPickObjects.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("20AE08D1-0280-425C-A1AB-76B6752C77C9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfView
    {
        void rfCopyGraphicsToClipboard();

        void rfEmptyClipboard();

        void rfSetViewPoint([In] ref RF_VIEW_POINT viewPoint);

        RF_VIEW_POINT rfGetViewPoint();

        /// <summary>
        /// bool parameters without MarshalAs go across as COM VARIANT_BOOL. The C# compiler fills
        /// in the defaults at the call site, so leaving out bShowValues sends true.
        /// </summary>
        void rfShowLoads([In] bool bShowLoads, [In] bool bShowValues = true);

        void rfSelectLoad([In] RF_LOAD_TYPE type, [In] int iNo);

        void rfShowPerspective([In] bool bShow = true);

        void rfShowAll();

        void rfSetPartialView([In, MarshalAs(UnmanagedType.BStr)] string strName);

        void rfDeletePartialView([In, MarshalAs(UnmanagedType.BStr)] string strName);

        void rfSelectPartialView([In, MarshalAs(UnmanagedType.BStr)] string strName,
            [In] RF_PARTIAL_VIEW_MODE mode, [In] bool bHideActive = true, [In] bool bHiddenInBack = true);

        void rfCancelPartialView();

        /// <summary>
        /// Unlike the setters above, the diagram configuration is passed by value rather than by
        /// reference.
        /// </summary>
        void rfShowResultDiagram(RF_RESULT_DIAGRAM config);

        void rfShowResultDiagramSection(RF_RESULT_DIAGRAM_SECTION config);

        void rfHideResultDiagram();
    }

    [ComImport]
    [Guid("4FECE01D-7D30-4850-BAF6-330FEA6E6210")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfView2 : IrfView
    {
        void rfCopyGraphicsToClipboard();

        void rfEmptyClipboard();

        void rfSetViewPoint([In] ref RF_VIEW_POINT viewPoint);

        RF_VIEW_POINT rfGetViewPoint();

        void rfShowLoads([In] bool bShowLoads, [In] bool bShowValues = true);

        void rfSelectLoad([In] RF_LOAD_TYPE type, [In] int iNo);

        void rfShowPerspective([In] bool bShow = true);

        void rfShowAll();

        void rfSetPartialView([In, MarshalAs(UnmanagedType.BStr)] string strName);

        void rfDeletePartialView([In, MarshalAs(UnmanagedType.BStr)] string strName);

        void rfSelectPartialView([In, MarshalAs(UnmanagedType.BStr)] string strName,
            [In] RF_PARTIAL_VIEW_MODE mode, [In] bool bHideActive = true, [In] bool bHiddenInBack = true);

        void rfCancelPartialView();

        void rfShowResultDiagram(RF_RESULT_DIAGRAM config);

        void rfShowResultDiagramSection(RF_RESULT_DIAGRAM_SECTION config);

        void rfHideResultDiagram();

        /// <summary>
        /// pObjects is both sent and returned as a BSTR, so the caller's string is replaced by
        /// whatever the native side writes back.
        /// </summary>
        void rfPickObjects([In] RF_TOOL_TYPE tool, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pObjects);
    }
}
