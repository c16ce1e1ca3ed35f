/*
 * Asynchronously reads the complete set of wizard geometry definitions as one enumerable sequence.
 */
using PrideZa.Connections.PresentationLogic.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
    public interface IWizardGeometryDefinitionReader
    {

        Task<IEnumerable<WizardGeometryDefinition>> ReadAsync();

    }
}
