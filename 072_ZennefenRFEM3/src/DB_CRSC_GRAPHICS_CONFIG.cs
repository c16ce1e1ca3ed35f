using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Current cross-section graphics configuration.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2)]
	public struct DB_CRSC_GRAPHICS_CONFIG
	{
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bBackground;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bCTParts;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bCTPartsNumbers;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bDimensioning;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bMoment;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bPrincipalAxis;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bShape;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bStressPoints;
		/// <summary>
		/// True if enabled.
		/// </summary>
		public System.Int16 bStressPointsNumbers;
	}
}
