using System;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Property ID.
	/// </summary>
	public enum DB_CRSC_PROPERTY_ID
	{
		/// <summary>
		/// Zero is the fallback for an unknown property; the other values are wire values shared
		/// with the application, so existing members must keep their numbers.
		/// </summary>
		CRSC_PROP_UNKNOWN = 0,
		/// <summary>
		/// Cross-sectional area.
		/// </summary>
		CRSC_PROP_A = 0x1,
		/// <summary>
		/// Shear area in direction of y-axis.
		/// </summary>
		CRSC_PROP_A_2 = 0x2,
		/// <summary>
		/// Shear area in direction in direction of z-axis.
		/// </summary>
		CRSC_PROP_A_3 = 0x3,
		/// <summary>
		/// Shear correcton factor.
		/// </summary>
		CRSC_PROP_Alpha = 0x4,
		/// <summary>
		/// Plastic shear correcton factor related to y-axis.
		/// </summary>
		CRSC_PROP_Alpha_pl_2 = 0x5,
		/// <summary>
		/// Plastic shear correcton factor related to z-axis.
		/// </summary>
		CRSC_PROP_Alpha_pl_3 = 0x6,
		/// <summary>
		/// Members without a summary are named only by their symbol; DB_CRSC_PROPERTY.strName
		/// carries the displayed symbol.
		/// </summary>
		CRSC_PROP_C_M = 0x7,
		/// <summary>
		/// Buckling factor related to y-axis.
		/// </summary>
		CRSC_PROP_f_2 = 0x8,
		/// <summary>
		/// Buckling factor related to z-axis.
		/// </summary>
		CRSC_PROP_f_3 = 0x9,
		/// <summary>
		/// Material’s shear modulus.
		/// </summary>
		CRSC_PROP_G = 0xa,
		/// <summary>
		/// Moment of inertia related to local y-axis.
		/// </summary>
		CRSC_PROP_I_2 = 0xb,
		/// <summary>
		/// Moment of inertia related to local z-axis.
		/// </summary>
		CRSC_PROP_I_3 = 0xc,
		/// <summary>
		/// Torsional constant.
		/// </summary>
		CRSC_PROP_I_T = 0xd,
		/// <summary>
		/// St. Venant’s torsional constant.
		/// </summary>
		CRSC_PROP_I_T_StVen = 0xe,
		/// <summary>
		/// Bredt’s torsional constant.
		/// </summary>
		CRSC_PROP_I_T_Bredt = 0xf,
		/// <summary>
		/// Moment of inertia related to global Y axis.
		/// </summary>
		CRSC_PROP_I_y = 0x10,
		/// <summary>
		/// Moment of inertia related to global Z axis.
		/// </summary>
		CRSC_PROP_I_z = 0x11,
		/// <summary>
		/// Product of inertia.
		/// </summary>
		CRSC_PROP_I_yz = 0x12,
		/// <summary>
		/// Names ending in _2 or _3 refer to local axes, and those ending in y or z refer to global
		/// axes, as in the documented members above.
		/// </summary>
		CRSC_PROP_j_2 = 0x13,
		CRSC_PROP_j_3 = 0x14,
		/// <summary>
		/// Polar moment of inertia.
		/// </summary>
		CRSC_PROP_j_p = 0x15,
		CRSC_PROP_j_y = 0x16,
		CRSC_PROP_j_z = 0x17,
		CRSC_PROP_j_yz = 0x18,
		/// <summary>
		/// Buckling factor related to y-axis.
		/// </summary>
		CRSC_PROP_Ksl_2 = 0x19,
		/// <summary>
		/// Buckling factor related to z-axis.
		/// </summary>
		CRSC_PROP_Ksl_3 = 0x1a,
		/// <summary>
		/// Radius of gyration related to y-axis.
		/// </summary>
		CRSC_PROP_r_2 = 0x1b,
		/// <summary>
		/// Radius of gyration related to z-axis.
		/// </summary>
		CRSC_PROP_r_3 = 0x1c,
		CRSC_PROP_r_M2 = 0x1d,
		CRSC_PROP_r_M3 = 0x1e,
		CRSC_PROP_r_Omega_M = 0x1f,
		/// <summary>
		/// Perimeter (outer girth).
		/// </summary>
		CRSC_PROP_U = 0x20,
		/// <summary>
		/// Plastic section modulus related to y axis.
		/// </summary>
		CRSC_PROP_W_2 = 0x21,
		/// <summary>
		/// Max. elastic section modulus related y-axis.
		/// </summary>
		CRSC_PROP_W_2_max = 0x22,
		/// <summary>
		/// Min. elastic section modulus related to y-axis.
		/// </summary>
		CRSC_PROP_W_2_min = 0x23,
		/// <summary>
		/// Plastic section modulus related to z-axis.
		/// </summary>
		CRSC_PROP_W_3 = 0x24,
		/// <summary>
		/// Max. elastic section modulus related to z-axis.
		/// </summary>
		CRSC_PROP_W_3_max = 0x25,
		/// <summary>
		/// Min. elastic section modulus related to z-axis.
		/// </summary>
		CRSC_PROP_W_3_min = 0x26,
		CRSC_PROP_Wpl_2 = 0x27,
		CRSC_PROP_Wpl_3 = 0x28,
		/// <summary>
		/// Distance from the y axis to the centroid.
		/// </summary>
		CRSC_PROP_y_M = 0x29,
		/// <summary>
		/// Distance from the y axis to the shear center.
		/// </summary>
		CRSC_PROP_y_S = 0x2a,
		/// <summary>
		/// Distance from the z axis to the centroid.
		/// </summary>
		CRSC_PROP_z_M = 0x2b,
		/// <summary>
		/// Distance from the z axis to the shear center.
		/// </summary>
		CRSC_PROP_z_S = 0x2c,
		/// <summary>
		/// Several members in this block share a meaning with other members but have their own IDs,
		/// so look them up by ID and never by description.
		/// </summary>
		CRSC_PROP_A_Web = 0x2d,
		/// <summary>
		/// Constrained torsion related part of cross-section area.
		/// </summary>
		CRSC_PROP_A_c = 0x2e,
		CRSC_PROP_A_G = 0x2f,
		CRSC_PROP_A_Omega_max = 0x30,
		CRSC_PROP_A_Omega_min = 0x31,
		/// <summary>
		/// Shear area in direction of Y axis.
		/// </summary>
		CRSC_PROP_A_y = 0x32,
		/// <summary>
		/// Shear area in direction of Z axis.
		/// </summary>
		CRSC_PROP_A_z = 0x33,
		/// <summary>
		/// The numbering is contiguous with no gaps, so new members can only be added after the
		/// last value to keep it that way.
		/// </summary>
		CRSC_PROP_A_zg = 0x34,
		/// <summary>
		/// Plastic shear correcton factor related to y-axis.
		/// </summary>
		CRSC_PROP_Alpha_pl_y = 0x35,
		/// <summary>
		/// Plastic shear correcton factor related to z-axis.
		/// </summary>
		CRSC_PROP_Alpha_pl_z = 0x36,
		CRSC_PROP_Alpha_pl_Om = 0x37,
		CRSC_PROP_b = 0x38,
		CRSC_PROP_e_y = 0x39,
		CRSC_PROP_e_z = 0x3a,
		/// <summary>
		/// Buckling factor related to Y axis.
		/// </summary>
		CRSC_PROP_f_y = 0x3b,
		/// <summary>
		/// Buckling factor related to Z-axis.
		/// </summary>
		CRSC_PROP_f_z = 0x3c,
		CRSC_PROP_h = 0x3d,
		CRSC_PROP_h1 = 0x3e,
		CRSC_PROP_hm = 0x3f,
		CRSC_PROP_I_Omega = 0x40,
		CRSC_PROP_I_Omega_eigen = 0x41,
		CRSC_PROP_I_OmegaM = 0x42,
		CRSC_PROP_I_p = 0x43,
		CRSC_PROP_I_pM = 0x44,
		CRSC_PROP_I_zg_r = 0x45,
		CRSC_PROP_I_zg = 0x46,
		CRSC_PROP_j_OmegaM = 0x47,
		CRSC_PROP_j_pM = 0x48,
		CRSC_PROP_j_zg = 0x49,
		/// <summary>
		/// Buckling factor related to Y axis.
		/// </summary>
		CRSC_PROP_Ksl_y = 0x4a,
		/// <summary>
		/// Buckling factor related to Z-axis.
		/// </summary>
		CRSC_PROP_Ksl_z = 0x4b,
		CRSC_PROP_Lambda = 0x4c,
		CRSC_PROP_Omega_max = 0x4d,
		CRSC_PROP_Omega_max_eigen = 0x4e,
		CRSC_PROP_Omega_min = 0x4f,
		CRSC_PROP_Open = 0x50,
		CRSC_PROP_Pi = 0x51,
		CRSC_PROP_r = 0x52,
		CRSC_PROP_r_1 = 0x53,
		CRSC_PROP_r_y = 0x54,
		CRSC_PROP_r_z = 0x55,
		CRSC_PROP_r_My = 0x56,
		CRSC_PROP_r_Mz = 0x57,
		CRSC_PROP_r_OmegaM = 0x58,
		CRSC_PROP_S_y = 0x59,
		CRSC_PROP_S_y_max = 0x5a,
		CRSC_PROP_S_z = 0x5b,
		CRSC_PROP_S_z_max = 0x5c,
		CRSC_PROP_S_2_max = 0x5d,
		/// <summary>
		/// The shear-area entries that follow have the same summary but different IDs; only the ID
		/// tells them apart.
		/// </summary>
		CRSC_PROP_S_3_max = 0x5e,
		CRSC_PROP_s2 = 0x5f,
		/// <summary>
		/// Shear area in direction of Y axis.
		/// </summary>
		CRSC_PROP_Sy11 = 0x60,
		/// <summary>
		/// Shear area in direction of Y axis.
		/// </summary>
		CRSC_PROP_Sy2 = 0x61,
		/// <summary>
		/// Shear area in direction of Y axis.
		/// </summary>
		CRSC_PROP_Sy3 = 0x62,
		/// <summary>
		/// Shear area in direction of Y axis.
		/// </summary>
		CRSC_PROP_SyBT1 = 0x63,
		/// <summary>
		/// Shear area in direction of Y axis.
		/// </summary>
		CRSC_PROP_SyBT5 = 0x64,
		/// <summary>
		/// Shear area in direction of Z axis.
		/// </summary>
		CRSC_PROP_Sz2 = 0x65,
		/// <summary>
		/// Shear area in direction of Z axis.
		/// </summary>
		CRSC_PROP_Sz3 = 0x66,
		/// <summary>
		/// Shear area in direction of Z axis.
		/// </summary>
		CRSC_PROP_SzBT1 = 0x67,
		/// <summary>
		/// Shear area in direction of Z axis.
		/// </summary>
		CRSC_PROP_SzM1 = 0x68,
		CRSC_PROP_t_s = 0x69,
		CRSC_PROP_t_g = 0x6a,
		CRSC_PROP_W_k = 0x6b,
		CRSC_PROP_W_t = 0x6c,
		/// <summary>
		/// Elastic resistance modulus related to Y-axis.
		/// </summary>
		CRSC_PROP_W_y = 0x6d,
		/// <summary>
		/// Max. elastic resistance modulus related Y-axis.
		/// </summary>
		CRSC_PROP_W_y_max = 0x6e,
		/// <summary>
		/// Min. elastic resistance modulus related Y-axis.
		/// </summary>
		CRSC_PROP_W_y_min = 0x6f,
		/// <summary>
		/// Elastic resistance modulus related to Z-axis.
		/// </summary>
		CRSC_PROP_W_z = 0x70,
		/// <summary>
		/// Max. elastic resistance modulus related to Z-axis.
		/// </summary>
		CRSC_PROP_W_z_max = 0x71,
		/// <summary>
		/// Min. elastic resistance modulus related to Z-axis.
		/// </summary>
		CRSC_PROP_W_z_min = 0x72,
		CRSC_PROP_W_Omega = 0x73,
		CRSC_PROP_W_Omega_max = 0x74,
		CRSC_PROP_W_Omega_min = 0x75,
		CRSC_PROP_Wpl_Omega = 0x76,
		/// <summary>
		/// Plastic section modulus related to Y-axis.
		/// </summary>
		CRSC_PROP_Wpl_y = 0x77,
		/// <summary>
		/// Plastic section modulus related to Z-axis.
		/// </summary>
		CRSC_PROP_Wpl_z = 0x78,
		/// <summary>
		/// The values are parsed as hexadecimal, for example 0x79 is 121.
		/// </summary>
		CRSC_PROP_z11 = 0x79,
		/// <summary>
		/// Plastic shear area related to Y axis.
		/// </summary>
		CRSC_PROP_Av_y = 0x7a,
		/// <summary>
		/// Plastic shear area related to Z-axis.
		/// </summary>
		CRSC_PROP_Av_z = 0x7b,
		CRSC_PROP_D = 0x7c,
		CRSC_PROP_w_1 = 0x7d,
		CRSC_PROP_h_I = 0x7e,
		CRSC_PROP_r_M_2 = 0x7f,
		CRSC_PROP_r_M_3 = 0x80,
		CRSC_PROP_Wpl_y_max = 0x81,
		CRSC_PROP_Wpl_z_max = 0x82,
		/// <summary>
		/// Plastic section modulus related to local y-axis.
		/// </summary>
		CRSC_PROP_Wpl_2_max = 0x83,
		/// <summary>
		/// Plastic section modulus related to local z-axis.
		/// </summary>
		CRSC_PROP_Wpl_3_max = 0x84,
		/// <summary>
		/// The _voll variants have their own IDs, separate from the _max variants above.
		/// </summary>
		CRSC_PROP_Wpl_y_voll = 0x85,
		CRSC_PROP_Wpl_z_voll = 0x86,
		/// <summary>
		/// Alpha plastic max. related to y.
		/// </summary>
		CRSC_PROP_Alpha_pl_y_max = 0x87,
		/// <summary>
		/// Alpha plastic max. related to z.
		/// </summary>
		CRSC_PROP_Alpha_pl_z_max = 0x88,
		/// <summary>
		/// Alpha plastic max. related to 2.
		/// </summary>
		CRSC_PROP_Alpha_pl_2_max = 0x89,
		/// <summary>
		/// Alpha plastic max. related to 3.
		/// </summary>
		CRSC_PROP_Alpha_pl_3_max = 0x8a,
		CRSC_PROP_Alpha_pl_y_voll = 0x8b,
		CRSC_PROP_Alpha_pl_z_voll = 0x8c,
		/// <summary>
		/// Buckling length factor related to y axis according to EC3.
		/// </summary>
		CRSC_PROP_KL_y_EC = 0x8d,
		/// <summary>
		/// Buckling length factor related to z axis according to EC3.
		/// </summary>
		CRSC_PROP_KL_z_EC = 0x8e,
		/// <summary>
		/// Both members with the S460 suffix are separate IDs from the plain EC buckling factors.
		/// </summary>
		CRSC_PROP_KL_y_EC_S460 = 0x8f,
		CRSC_PROP_KL_z_EC_S460 = 0x90,
		CRSC_PROP_s = 0x91,
		CRSC_PROP_c = 0x92,
		CRSC_PROP_b_f = 0x93,
		CRSC_PROP_t_w = 0x94,
		CRSC_PROP_t_f = 0x95,
		/// <summary>
		/// Distance.
		/// </summary>
		CRSC_PROP_T = 0x96,
		/// <summary>
		/// The uppercase and lowercase symbols are distinct members, such as J and j_p or T and
		/// t_f, so lookups must be case-sensitive.
		/// </summary>
		CRSC_PROP_J = 0x97,
		CRSC_PROP_C_w = 0x98,
		CRSC_PROP_W_no = 0x99,
		CRSC_PROP_S_w = 0x9a,
		CRSC_PROP_r_o = 0x9b,
		CRSC_PROP_r_i = 0x9c,
		CRSC_PROP_k = 0x9d,
		CRSC_PROP_k_1 = 0x9e,
		CRSC_PROP_I_yy = 0x9f,
		CRSC_PROP_I_zz = 0xa0,
		CRSC_PROP_r_yy = 0xa1,
		CRSC_PROP_r_zz = 0xa2,
		CRSC_PROP_S_yy = 0xa3,
		CRSC_PROP_S_zz = 0xa4,
		CRSC_PROP_W_w = 0xa5,
		CRSC_PROP_Q_f = 0xa6,
		CRSC_PROP_Q_w = 0xa7,
		CRSC_PROP_Z_yy = 0xa8,
		CRSC_PROP_Z_zz = 0xa9,
		CRSC_PROP_Z_w = 0xaa,
		CRSC_PROP_B1 = 0xab,
		CRSC_PROP_tal = 0xac,
		CRSC_PROP_tar = 0xad,
		CRSC_PROP_tbo = 0xae,
		CRSC_PROP_tbu = 0xaf,
		CRSC_PROP_bo = 0xb0,
		CRSC_PROP_to = 0xb1,
		CRSC_PROP_bi = 0xb2,
		CRSC_PROP_bu = 0xb3,
		CRSC_PROP_tu = 0xb4,
		CRSC_PROP_ao = 0xb5,
		CRSC_PROP_au = 0xb6,
		/// <summary>
		/// The EC variants of Ksl_2 and Ksl_3 are separate IDs from CRSC_PROP_Ksl_2 and
		/// CRSC_PROP_Ksl_3.
		/// </summary>
		CRSC_PROP_Ksl_2_EC = 0xb7,
		CRSC_PROP_Ksl_3_EC = 0xb8,
		CRSC_PROP_V = 0xb9,
		CRSC_PROP_Apl_y = 0xba,
		CRSC_PROP_Apl_z = 0xbb,
		/// <summary>
		/// This is the highest value, 0xbc, which is 188.
		/// </summary>
		CRSC_PROP_Am_V = 0xbc
	}
}
