/*
 * Declares a separate COM interface for a material using RF_MATERIAL2. Besides get, set and
 * delete, it reads and writes a stress-strain diagram model and a plastic model. It does not
 * derive from IrfMaterial, so it carries no base methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("6B2A8B1B-9F50-4F9D-9183-778C9E767178"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMaterial2
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MATERIAL2 rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MATERIAL2 pMaterial);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
 
/// <summary>
/// The model getters return structs by value, and each setter sends its struct in by reference
/// without copying it back.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall)]
RF_STRESS_STRAIN_DIAGRAM rfGetModelDiagram();
 
[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetModelDiagram([In] ref RF_STRESS_STRAIN_DIAGRAM pModel);
 
[MethodImpl(MethodImplOptions.InternalCall)]
RF_PLASTIC rfGetModelPlastic();
 
[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetModelPlastic([In] ref RF_PLASTIC pModel);
}

}
