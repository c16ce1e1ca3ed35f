/*
 * Structure model kinds, from Stub (0) to Frame (2).
 */
namespace PrideZa.Structure
{
    public enum StructureModelType
    {
        Stub,
        StubWithProthesis,
        Frame
    }
}
