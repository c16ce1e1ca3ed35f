/*
 * Pairs one output stream with the metadata identifiers it belongs to.
 */
using System.IO;

namespace PrideZa.FemSolverAbstraction.Model
{
  public class CalculationOutput
  {
    public CalcMetadata CalcMetadata { get; set; }
    public Stream OutputFile { get; set; }
  }
}
