/*
 * Six float coefficients, fD11 to fD55, packed contiguously into 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_ORTHO
	{
		public float fD11;
		public float fD22;
		public float fD12;
		public float fD33;
		public float fD44;
		public float fD55;
	}
}
