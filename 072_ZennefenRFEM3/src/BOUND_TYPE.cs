/*
 * Marks a CURVE_2D boundary as outer or inner; zero means undefined.
 */
using System;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	public enum BOUND_TYPE
	{
		BT_UNDEFINED = 0,
		BT_OUTER = 0x1,
		BT_INNER = 0x2
	}
}
