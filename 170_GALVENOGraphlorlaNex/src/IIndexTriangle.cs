/*
 * Describes a triangle by three settable integer vertex values instead of coordinates.
 */
namespace GALVENO.GraphlorlaNex
{
    public interface IIndexTriangle
    {
        int Vertex1 { get; set; }
        int Vertex2 { get; set; }
        int Vertex3 { get; set; }
    }
}
