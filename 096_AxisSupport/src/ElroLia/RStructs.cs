/*
 * Declares fixed-size value types for native C++ data, where each StructLayout Size, not the
 * single private field, sets the byte count. Sequential layout keeps the field at offset zero, so
 * instances can be copied to or from native memory intact.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ElroLia
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [UnsafeValueType]
    public struct RPoint3d
    {
        /// <summary>
        /// Size 24 with one 8-byte double leaves 16 bytes with no managed name, reachable only
        /// through pointers or native code.
        /// </summary>
        private double data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 208)]
    [UnsafeValueType]
    public struct RReference
    {
        /// <summary>
        /// A long field gives 8-byte alignment, and 200 of the 208 bytes stay unnamed.
        /// </summary>
        private long data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 192)]
    [UnsafeValueType]
    public struct RReleases
    {
        private long data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [UnsafeValueType]
    internal struct RResistances
    {
        private double data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [UnsafeValueType]
    internal struct RStiffnesses
    {
        private double data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [UnsafeValueType]
    internal struct RStressPoint
    {
        private double data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 96)]
    [UnsafeValueType]
    internal struct RSurfaceAttr
    {
        private long data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 168)]
    [UnsafeValueType]
    internal struct RSurfaceForceValues
    {
        private double data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1552)]
    [UnsafeValueType]
    internal struct RSurfaceForces
    {
        /// <summary>
        /// At 1552 bytes this is the largest struct here, and each copy by value moves every byte.
        /// </summary>
        private long data;
    }
}
