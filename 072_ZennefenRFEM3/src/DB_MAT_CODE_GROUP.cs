/*
 * Material code groups as explicit integer values, running without gaps from zero, which stands
 * for an unknown group, up to 0x1a. Because each member carries a fixed number, renumbering or
 * reordering members would change what an already stored or passed integer means.
 */
using System;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	public enum DB_MAT_CODE_GROUP
	{
		CODE_GROUP_UNKNOWN = 0,
		CODE_GROUP_ACI = 0x1,
		CODE_GROUP_ASTM = 0x2,
		CODE_GROUP_BS = 0x3,
		CODE_GROUP_BS_EN = 0x4,
		CODE_GROUP_CAN_CSA = 0x5,
		CODE_GROUP_CSN = 0x6,
		CODE_GROUP_CSN_EN = 0x7,
		CODE_GROUP_DB_SEA = 0x8,
		CODE_GROUP_DIN = 0x9,
		CODE_GROUP_DIN_EN = 0xa,
		CODE_GROUP_DK_EN = 0xb,
		CODE_GROUP_EN = 0xc,
		CODE_GROUP_GB_T = 0xd,
		CODE_GROUP_GOST = 0xe,
		CODE_GROUP_IS = 0xf,
		CODE_GROUP_IS_EN = 0x10,
		CODE_GROUP_NEN_EN = 0x11,
		CODE_GROUP_NF_EN = 0x12,
		CODE_GROUP_OENORM_EN = 0x13,
		CODE_GROUP_PN_EN = 0x14,
		CODE_GROUP_SFS_EN = 0x15,
		CODE_GROUP_SIA = 0x16,
		CODE_GROUP_SIST_EN = 0x17,
		CODE_GROUP_SS_EN = 0x18,
		CODE_GROUP_STN_EN = 0x19,
		CODE_GROUP_UNI_EN = 0x1a
	}
}
