/*
 * Contract that takes one calculation item's output streams with metadata and evaluates them,
 * returning nothing.
 */
using PrideZa.FemSolverAbstraction.Model;
using System.Collections.Generic;

namespace PrideZa.FemSolverAbstraction.Service
{
  public interface ICalculationOutput
  {
    void EvaluateOutputFiles(string calcItemId, IEnumerable<CalculationOutput> outputFiles);
  }
}
