using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Individual properties of cross-section.
	/// </summary>
	[Guid("F26F9F1A-E211-4DA9-852F-98CF5C979DE1"),
	 StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct DB_CRSC_PROPERTY
	{
		/// <summary>
		/// Property ID.
		/// </summary>
		public Zennefen.RFEM3.DB_CRSC_PROPERTY_ID ID;
		/// <summary>
		/// Property symbol.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public System.String strName;
		/// <summary>
		/// Property value.
		/// </summary>
		public System.Double fValue;
	}
}
