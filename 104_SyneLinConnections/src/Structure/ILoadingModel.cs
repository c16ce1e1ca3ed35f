/*
 * Holds the load cases in a settable concrete List.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Loading;

namespace SyneLin.Connections.Structure
{
    public interface ILoadingModel
    {
        List<ILoadCase> LoadCases { get; set; }
    }
}
