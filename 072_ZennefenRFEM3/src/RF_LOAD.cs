using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	/// <summary>
	/// Four-byte packed pair identifying a load case, combination or result combination by kind and
	/// number.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	[Guid("9572EB55-542F-4DF8-BC44-9D670ED2B23E")]
	public struct RF_LOAD
	{
		public RF_LOAD_TYPE type;
		public int iNo; // no of load case, combination or result combination
	};
}
