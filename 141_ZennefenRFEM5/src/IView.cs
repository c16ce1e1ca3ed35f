/*
 * Declares an IUnknown-based COM interface that drives a graphics view. It picks objects with a
 * tool, copies graphics to the clipboard and cleans it, gets and sets the view point, selects a
 * loading by type and number, and toggles loads, perspective and a show-all view.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComImport]
    [Guid("E49ED436-CE67-4A2B-9CC1-BCBA70B1B100")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IView
    {
        /// <summary>
        /// Objects is marshalled in both directions as a BSTR, so the string the caller passes may
        /// be replaced by the one written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PickObjects([In] ToolType Tool, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Objects);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyGraphicsToClipboard();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CleanClipboard();

        [MethodImpl(MethodImplOptions.InternalCall)]
        ViewPoint GetViewPoint();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetViewPoint([In] ref ViewPoint ViewPoint);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectLoading([In] LoadingType Type, [In] Int32 No);

        /// <summary>
        /// Optional parameter defaults are compiled into each call site, so changing them here only
        /// affects callers that are rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowLoads([In] bool ShowLoads, [In] bool ShowValues = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPerspective([In] bool Show = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowAll();
    }
}
