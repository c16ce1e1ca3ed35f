/*
 * A BSTR label comes first, then six doubles. Pack=8 puts the first double at offset 8 in both
 * 32-bit and 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("CF11C3EA-58F8-4D52-BE74-57293B8C503F")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SNodalLoadData
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrLabel;

		public double dX;

		public double dY;

		public double dZ;

		public double dFx;

		public double dFy;

		public double dFz;
	}
}
