/*
 * Holds quadratic-combination settings as two short switches and a type at offsets 0, 2 and 4
 * under Pack = 4; in a zero-initialized value the type is QCT_UNKNOWN.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	public enum RF_QUADRATIC_COMBINATION_TYPE
	{
		QCT_UNKNOWN = 0,
		QCT_POSITIVE_NEGATIVE,
		QCT_POSITIVE,
		QCT_NEGATIVE
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_QUADRATIC_COMBINATION
	{
		public short bQuadraticCombination;
		public short bPreserveSigns;
		public RF_QUADRATIC_COMBINATION_TYPE type;
	}
}
