// The geometry namespace of the older "CI" naming that files still import; the geometry itself
// is GALVENO.Geometry3D and GALVENO.Geometry2D, so nothing is declared in it yet.
namespace CI.Geometry
{
}
