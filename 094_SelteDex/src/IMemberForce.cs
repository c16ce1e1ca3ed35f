/*
 * Exposes one record of member forces (load case, location, axial, shears, moments, torsion) as
 * read-only COM properties. Each getter calls the native object on every access, so a value read
 * twice crosses the interop boundary twice.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelteDex
{
    [ComImport]
    [Guid("4F20CF67-E665-4639-B3DF-03CA8C0AA062")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMemberForce
    {
        /// <summary>
        /// Only getters are declared, so nothing can be written through this interface. Property
        /// order fixes the vtable slots and must match the native layout.
        /// </summary>
        [DispId(1)]
        int lLoadCaseID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        double dLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        double dAxial
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        [DispId(4)]
        double dShearMajor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }

        [DispId(5)]
        double dShearMinor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }

        [DispId(6)]
        double dMomentMajor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
        }

        [DispId(7)]
        double dMomentMinor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
        }

        [DispId(8)]
        double dTorsion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }
    }
}
