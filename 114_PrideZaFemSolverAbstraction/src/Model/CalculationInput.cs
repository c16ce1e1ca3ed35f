/*
 * Pairs one input stream with the metadata identifiers it belongs to.
 */
using System.IO;

namespace PrideZa.FemSolverAbstraction.Model
{
  public class CalculationInput
  {
    public CalcMetadata CalcMetadata { get; set; }
    public Stream InputFile { get; set; }
  }
}
