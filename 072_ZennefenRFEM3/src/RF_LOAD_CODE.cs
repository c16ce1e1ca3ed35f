/*
 * Declares a BSTR-named set of eight float factors, from fPermanent to fFavourableVariable, that
 * RF_LOAD_COMBINATION embeds by value.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_CODE
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string strName;
		public float fPermanent;
		public float fVariableOne;
		public float fVariableMultiple;
		public float fExceptional;
		public float fImperfection;
		public float fPrestress;
		public float fFavourablePermanent;
		public float fFavourableVariable;
	};
}
