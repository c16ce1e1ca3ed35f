using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    // The event methods of the model coclasses (INotify_Event), forwarded to the COM object like their other members.
    public partial class Model2DClass
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_CalculationStatus(INotify_CalculationStatusEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_CalculationStatus(INotify_CalculationStatusEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_CalculationFinished(INotify_CalculationFinishedEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_CalculationFinished(INotify_CalculationFinishedEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Question(INotify_QuestionEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Question(INotify_QuestionEventHandler value);
    }

    public partial class ModelClass
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_CalculationStatus(INotify_CalculationStatusEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_CalculationStatus(INotify_CalculationStatusEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_CalculationFinished(INotify_CalculationFinishedEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_CalculationFinished(INotify_CalculationFinishedEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Question(INotify_QuestionEventHandler value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Question(INotify_QuestionEventHandler value);
    }
}
