/*
 * Identifies a check section by a settable integer id and name.
 */
namespace GALVENO.ServiceTypes.Concrete.Section
{
  public interface ICheckSection
  {
    int Id { get; set; }
    string Name { get; set; }
  }
}
