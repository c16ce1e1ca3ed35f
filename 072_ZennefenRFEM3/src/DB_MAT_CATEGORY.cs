/*
 * Material categories as explicit integer values, running without gaps from zero, which stands for
 * an unknown category, up to 0xf; the numbers, not the names, are what a stored value keeps.
 */
using System;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	public enum DB_MAT_CATEGORY
	{
		MAT_CAT_UNKNOWN = 0,
		MAT_CAT_CONCRETE = 0x1,
		MAT_CAT_STEEL = 0x2,
		MAT_CAT_STAINLESS_STEEL = 0x3,
		MAT_CAT_TIMBER = 0x4,
		MAT_CAT_TIMBER_BOARD = 0x5,
		MAT_CAT_GLUELAM = 0x6,
		MAT_CAT_MASONRY = 0x7,
		MAT_CAT_ALUMINIUM = 0x8,
		MAT_CAT_GLASS = 0x9,
		MAT_CAT_FOIL = 0xa,
		MAT_CAT_GAS = 0xb,
		MAT_CAT_CAST_IRON = 0xc,
		MAT_CAT_CABLE = 0xd,
		MAT_CAT_REINFORCING_STEEL = 0xe,
		MAT_CAT_PRESTRESSING_STEEL = 0xf
	}
}
