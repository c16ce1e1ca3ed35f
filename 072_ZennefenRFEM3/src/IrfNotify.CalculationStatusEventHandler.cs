using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Event handler delegate for the notification event: calculation was finished.
    /// </summary>
    /// <param name="status">Text message describing status.</param>
    [ComVisible(false)]
    public delegate void IrfNotify_rfCalculationStatusEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string status);
}
