/*
 * Layer identified by a settable integer Id and a settable name.
 */
namespace GALVENO.GraphlorlaNex
{
  public interface ILayer
  {
    int Id { get; set; }
    string Name { get; set; }
  }
}
