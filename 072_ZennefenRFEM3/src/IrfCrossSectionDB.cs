/*
 * Defines the DB_MAT_PROPERTY numbering and a COM interface that reads numeric cross-section
 * properties keyed by DB_CRSC_PROPERTY_ID. Properties can be read one at a time, for a
 * caller-chosen list, or all at once. The array methods hand native code bare pointers to
 * caller-allocated arrays, so the sizes travel separately in iSize. Declaration order fixes the
 * vtable slots.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values run contiguously from 1 to 96 with no member at 0, so a zero-initialised variable or
    /// field of this type matches no named value.
    /// </summary>
    public enum DB_MAT_PROPERTY
    {
        MAT_PROP_Alpha = 1,
        MAT_PROP_Beta_R = 2,
        MAT_PROP_Beta_S = 3,
        MAT_PROP_Beta_Sc = 4,
        MAT_PROP_Beta_Z = 5,
        MAT_PROP_E_b = 6,
        MAT_PROP_E_s = 7,
        MAT_PROP_Emod = 8,
        MAT_PROP_Eps_bD = 9,
        MAT_PROP_Eps_bu = 10,
        MAT_PROP_Eps_c1 = 11,
        MAT_PROP_Eps_c1u = 12,
        MAT_PROP_Eps_c2 = 13,
        MAT_PROP_Eps_c2u = 14,
        MAT_PROP_Eps_cc = 15,
        MAT_PROP_Eps_cu = 16,
        MAT_PROP_Eps_Su = 17,
        MAT_PROP_Eps_uk = 18,
        MAT_PROP_f_c0k = 19,
        MAT_PROP_f_ck = 20,
        MAT_PROP_f_ctk = 21,
        MAT_PROP_f_mk = 22,
        MAT_PROP_f_t0k = 23,
        MAT_PROP_f_tk = 24,
        MAT_PROP_f_vk = 25,
        MAT_PROP_fuk = 26,
        MAT_PROP_fuk_2 = 27,
        MAT_PROP_fuk_3 = 28,
        MAT_PROP_fuk_4 = 29,
        MAT_PROP_fuk_5 = 30,
        MAT_PROP_fuk_6 = 31,
        MAT_PROP_fuk_7 = 32,
        MAT_PROP_fuk_8 = 33,
        MAT_PROP_fuk_9 = 34,
        MAT_PROP_fyk = 35,
        MAT_PROP_fyk_2 = 36,
        MAT_PROP_fyk_3 = 37,
        MAT_PROP_fyk_4 = 38,
        MAT_PROP_fyk_5 = 39,
        MAT_PROP_fyk_6 = 40,
        MAT_PROP_fyk_7 = 41,
        MAT_PROP_fyk_8 = 42,
        MAT_PROP_fyk_9 = 43,
        MAT_PROP_GammaM = 44,
        MAT_PROP_Gmod = 45,
        MAT_PROP_max_Sigma = 46,
        MAT_PROP_max_Sigma_2 = 47,
        MAT_PROP_max_Sigma_3 = 48,
        MAT_PROP_max_Sigma_4 = 49,
        MAT_PROP_max_Sigma_5 = 50,
        MAT_PROP_max_Sigma_6 = 51,
        MAT_PROP_max_Sigma_7 = 52,
        MAT_PROP_max_Sigma_8 = 53,
        MAT_PROP_max_Sigma_9 = 54,
        MAT_PROP_max_Sigma_v = 55,
        MAT_PROP_max_Sigma_v_2 = 56,
        MAT_PROP_max_Sigma_v_3 = 57,
        MAT_PROP_max_Sigma_v_4 = 58,
        MAT_PROP_max_Sigma_v_5 = 59,
        MAT_PROP_max_Sigma_v_6 = 60,
        MAT_PROP_max_Sigma_v_7 = 61,
        MAT_PROP_max_Sigma_v_8 = 62,
        MAT_PROP_max_Sigma_v_9 = 63,
        MAT_PROP_max_Tau = 64,
        MAT_PROP_max_Tau_2 = 65,
        MAT_PROP_max_Tau_3 = 66,
        MAT_PROP_max_Tau_4 = 67,
        MAT_PROP_max_Tau_5 = 68,
        MAT_PROP_max_Tau_6 = 69,
        MAT_PROP_max_Tau_7 = 70,
        MAT_PROP_max_Tau_8 = 71,
        MAT_PROP_max_Tau_9 = 72,
        MAT_PROP_N = 73,
        MAT_PROP_Nue = 74,
        MAT_PROP_Omega = 75,
        MAT_PROP_Rho = 76,
        MAT_PROP_Sigma_Bending = 77,
        MAT_PROP_Sigma_Compression = 78,
        MAT_PROP_Sigma_Tension = 79,
        MAT_PROP_t_1 = 80,
        MAT_PROP_t_2 = 81,
        MAT_PROP_t_3 = 82,
        MAT_PROP_t_4 = 83,
        MAT_PROP_t_5 = 84,
        MAT_PROP_t_6 = 85,
        MAT_PROP_t_7 = 86,
        MAT_PROP_t_8 = 87,
        MAT_PROP_t_9 = 88,
        MAT_PROP_Tau_011a = 89,
        MAT_PROP_Tau_011b = 90,
        MAT_PROP_Tau_012 = 91,
        MAT_PROP_Tau_02 = 92,
        MAT_PROP_Tau_03 = 93,
        MAT_PROP_Tau_rd = 94,
        MAT_PROP_Tau_Shear = 95,
        MAT_PROP_Tau_Torsion = 96
    };


    [ComImport]
    [Guid("87C97CDF-E6A2-4883-86A3-9179F72CC182")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfCrossSectionDB
    {
        /// <summary>
        /// Returns one property as a double through the hidden retval; a failing HRESULT throws a
        /// COMException instead of returning a value.
        /// </summary>
        double rfGetProperty([In] DB_CRSC_PROPERTY_ID prop);

        int rfGetPropertyCount( );

        /// <summary>
        /// LPArray passes only pointers, so native code sees iSize and not the array lengths.
        /// pProps must hold at least iSize ids, and pValues must already be allocated with at least
        /// iSize slots, since [Out] fills it rather than creating it. Example: to read three
        /// properties, pass iSize 3 with both arrays of length 3 or more.
        /// </summary>
        int rfGetPropertyArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] DB_CRSC_PROPERTY_ID[] pProps,
                             [Out, MarshalAs(UnmanagedType.LPArray)] double[] pValues);

        /// <summary>
        /// The same pointer-only rule applies here: the caller allocates pArray with at least iSize
        /// DB_CRSC_PROPERTY entries, which are filled on return, and the int comes back as the
        /// method's value.
        /// </summary>
        int rfGetPropertyArrAll([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] DB_CRSC_PROPERTY[] pArray);
    }
}
