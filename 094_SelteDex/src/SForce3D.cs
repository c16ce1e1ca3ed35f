/*
 * Three doubles at 0, 8 and 16 give the same 24-byte layout as SCoordinate.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("C2F67976-F738-42A3-9DA4-0E1821F73222")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SForce3D
	{
		public double dX;

		public double dY;

		public double dZ;
	}
}
