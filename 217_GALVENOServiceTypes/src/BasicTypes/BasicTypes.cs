// The basic service types that files import; nothing is declared in it yet (the 2D associated
// area shapes the importers use are GALVENO.Geometry2D's).
namespace GALVENO.ServiceTypes.BasicTypes
{
}
