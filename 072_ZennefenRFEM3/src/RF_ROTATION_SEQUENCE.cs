/*
 * All six orders of the three axes, SEQUENCE_ZYX = 0 through SEQUENCE_XYZ = 5.
 */
namespace Zennefen.RFEM3
{
    public enum RF_ROTATION_SEQUENCE
    {
        SEQUENCE_ZYX,
        SEQUENCE_ZXY,
        SEQUENCE_YZX,
        SEQUENCE_YXZ,
        SEQUENCE_XZY,
        SEQUENCE_XYZ
    };
}
