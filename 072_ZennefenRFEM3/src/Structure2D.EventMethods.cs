using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    // The event methods of the structure coclass (IrfNotify_Event), forwarded to the COM object like its other members.
    public partial class Structure2DClass
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_rfCalculationStatus(IrfNotify_rfCalculationStatusEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_rfCalculationStatus(IrfNotify_rfCalculationStatusEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_rfCalculationFinished(IrfNotify_rfCalculationFinishedEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_rfCalculationFinished(IrfNotify_rfCalculationFinishedEventHandler value);
    }
}
