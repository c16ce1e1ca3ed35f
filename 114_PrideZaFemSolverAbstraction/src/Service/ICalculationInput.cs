/*
 * Contract that returns the input streams, each with metadata, for one calculation item id.
 */
using PrideZa.FemSolverAbstraction.Model;
using System.Collections.Generic;

namespace PrideZa.FemSolverAbstraction.Service
{
  public interface ICalculationInput
  {
    IEnumerable<CalculationInput> GetInputFiles(string calcItemId);
  }
}
