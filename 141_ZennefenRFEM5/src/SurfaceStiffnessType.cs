/*
 * Numbers surface stiffness kinds explicitly from 0 to 9, with 0 meaning unknown, so a
 * zero-initialised value reads as UnknownStiffnessType.
 */
namespace Zennefen.RFEM5
{
    public enum SurfaceStiffnessType
    {
        UnknownStiffnessType = 0,
        StandardStiffnessType = 1,
        WithoutTensionStiffnessType = 2,
        OrthotropicStiffnessType = 3,
        GlassStiffnessType = 4,
        LaminateStiffnessType = 5,
        RigidStiffnessType = 6,
        MembraneStiffnessType = 7,
        MembraneOrthotropicStiffnessType = 8,
        NullStiffnessType = 9,
    }
}
