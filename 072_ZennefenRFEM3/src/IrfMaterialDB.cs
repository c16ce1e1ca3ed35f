/*
 * Declares the COM interface for reading material database properties as doubles, either one
 * property at a time or many in one array call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("73C2056F-EB0A-4784-A697-169F4744B5C4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMaterialDB
{

[MethodImpl(MethodImplOptions.InternalCall)]
double rfGetProperty([In] DB_MAT_PROPERTY prop);

/// <summary>
/// The caller allocates both arrays with at least iSize elements. pProps is only copied in and
/// pValues is only copied back.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall)]
int rfGetPropertyArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] DB_MAT_PROPERTY[] pProps, [Out, MarshalAs(UnmanagedType.LPArray)] double[] pValues);
}

}
