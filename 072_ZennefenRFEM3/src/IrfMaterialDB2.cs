/*
 * Extends the material database interface with category, code group and code ID queries. Because
 * IUnknown-based interfaces do not inherit vtable slots in .NET interop, the base methods are
 * declared again first, in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("265B6732-C8D4-4525-9DDC-F8141FFA25C9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMaterialDB2 : IrfMaterialDB
{

[MethodImpl(MethodImplOptions.InternalCall)]
double rfGetProperty([In] DB_MAT_PROPERTY prop);

[MethodImpl(MethodImplOptions.InternalCall)]
int rfGetPropertyArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] DB_MAT_PROPERTY[] pProps, [Out, MarshalAs(UnmanagedType.LPArray)] double[] pValues);
 
[MethodImpl(MethodImplOptions.InternalCall)]
DB_MAT_CATEGORY rfGetCategory();
 
[MethodImpl(MethodImplOptions.InternalCall)]
DB_MAT_CODE_GROUP rfGetCodeGroup();
 
/// <summary>
/// The server returns a BSTR, which the marshaler converts to a managed string and frees.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall)]
[return: MarshalAs(UnmanagedType.BStr)]
string rfGetCodeID();
}
}
