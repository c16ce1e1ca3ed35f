/*
 * Minimal view-model contract exposing only a read-only Name.
 */
namespace GALVENO.ServiceOnePresentation
{
  public interface IDesignGroupViewModel
  {
    string Name { get; }
  }
}
