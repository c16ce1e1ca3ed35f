/*
 * Regeneration states stored in a byte: not needed, regenerate and compile, or compile only.
 */
namespace GALVENO.GraphlorlaNex.GraphicEntities 
{
  public enum RegenType : byte
  {
    NotNeeded,
    RegenAndCompile,
    CompileOnly
  }
}
