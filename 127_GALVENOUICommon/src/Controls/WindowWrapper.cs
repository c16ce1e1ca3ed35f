/*
 * Wraps a raw window handle as a Windows Forms IWin32Window, for APIs that expect an owner window.
 */
using System;
using System.Windows.Forms;

namespace GALVENO.UI.Common.Controls;
public class WindowWrapper : IWin32Window
{
    private IntPtr _hwnd;

    public WindowWrapper(IntPtr handle)
    {
        _hwnd = handle;
    }

    public IntPtr Handle
    {
        get { return _hwnd; }
    }
}
