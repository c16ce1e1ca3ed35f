/*
 * Mesh edge display choices None, Free and Sharp, used as the type of IMesh.EdgeStyle.
 */
namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public enum MeshEdgeType { None, Free, Sharp }
}
