/*
 * Geometric kind stored in CURVE_2D.type; zero marks an unknown curve.
 */
using System;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	public enum CURVE_TYPE
	{
		CT_UNKNOWN = 0,
		CT_LINE = 0x1,
		CT_ARC = 0x2,
		CT_CIRCLE = 0x3
	}
}
