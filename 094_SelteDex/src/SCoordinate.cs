/*
 * Three doubles at offsets 0, 8 and 16 form a blittable 24-byte struct.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("D7C3D568-32ED-4CED-9105-0EAFA09AFF74")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SCoordinate
	{
		public double dXLoc;

		public double dYLoc;

		public double dZLoc;
	}
}
