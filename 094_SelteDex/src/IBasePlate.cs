/*
 * Imported dual COM interface that exposes five read-only base plate values, one int and four
 * doubles. Each get calls into the COM object, and no setter exists.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelteDex
{
    [ComImport]
    [Guid("51CDA6D8-AB3D-44CD-A7E8-0E1FEC6F339D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBasePlate
    {
        /// <summary>
        /// Each getter's DispId matches its property's, numbered 1 to 5, and late-bound callers use
        /// that number to find it.
        /// </summary>
        [DispId(1)]
        int lColumnID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        double dWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        double dLength
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        [DispId(4)]
        double dThickness
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }

        /// <summary>
        /// No unit is fixed here; the value is returned exactly as the COM object reports it.
        /// </summary>
        [DispId(5)]
        double dAngle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }
    }
}
