/*
 * Seismic frame type codes 0 to 10, with 0 meaning no frame type. Both braced families have V, K
 * and plain variants.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("62721C83-ECF4-4AED-B94B-494A585A76A0")]
    public enum ESeismicProvFrameType
    {
        eSP_NoFrameType = 0,
        eSP_OMF = 1,
        eSP_IMF = 2,
        eSP_SMF = 3,
        eSP_CBF_V = 4,
        eSP_CBF_K = 5,
        eSP_CBF = 6,
        eSP_SCBF_V = 7,
        eSP_SCBF_K = 8,
        eSP_SCBF = 9,
        eSP_EBF = 10
    }
}
