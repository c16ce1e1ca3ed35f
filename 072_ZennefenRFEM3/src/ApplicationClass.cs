using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Container of rfem application functions.
	/// </summary>
	[Guid("42CD7732-4536-4050-9247-F2EECE0CD3DA"),
	 ClassInterface(ClassInterfaceType.None),
	 ComImport,
	 TypeLibType((short) 0x2)]
	public class ApplicationClass: IrfApplication, Application
	{
		#region Implementation of Application	

		/// <summary>
		/// Locks RFEM licence.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void rfLockLicence();
		
		/// <summary>
		/// Unlocks RFEM licence.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void rfUnlockLicence();
		
		/// <summary>
		/// Checks whether RFEM is licensed via COM.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean rfIsLicencedCOM();
		
		/// <summary>
		/// Checks whether RFEM is licensed via GUI.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean rfIsLicencedAPP();
		
		/// <summary>
		/// Opens structure.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Zennefen.RFEM3.IrfStructure rfOpenStructure([In, MarshalAs(UnmanagedType.BStr)] System.String name);
		
		/// <summary>
		/// Returns total count of opened structures.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern System.Int32 rfGetStructureCount();
		
		/// <summary>
		/// Returns open structure by index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Zennefen.RFEM3.IrfStructure rfGetStructure([In] System.Int32 index);
		
		/// <summary>
		/// Returns active open structure.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Zennefen.RFEM3.IrfStructure rfGetActiveStructure();
		
		/// <summary>
		/// Returns first structure.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Zennefen.RFEM3.IrfStructure rfGetFirstStructure();
		
		/// <summary>
		/// Returns next structure.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Zennefen.RFEM3.IrfStructure rfGetNextStructure();
		
		/// <summary>
		/// Shows RFEM application.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void rfShowApplication();
		
		/// <summary>
		/// Closes RFEM application.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void rfCloseApplication();
		
		/// <summary>
		/// Returns own application  version.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern System.String rfGetAppVersion();
		
		/// <summary>
		/// Returns program path.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern System.String rfGetAppPath();
		
		/// <summary>
		/// Returns current program language.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern System.String rfGetLanguage();
		
		/// <summary>
		/// Sets program language.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void rfSetLanguage([In, MarshalAs(UnmanagedType.BStr)] System.String strLanguage);
		
		/// <summary>
		/// Sets status bar text.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void rfSetStatusBarText([In, MarshalAs(UnmanagedType.BStr)] System.String strText);
		
		#endregion

	}
}
