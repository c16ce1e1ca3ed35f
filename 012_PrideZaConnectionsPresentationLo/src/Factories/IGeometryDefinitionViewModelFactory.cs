/*
 * Creates geometry-definition view models asynchronously. One method builds a model for a single
 * typology described by a WizardGeometryDefinition, and three parameterless methods build the
 * aggregate all-geometries, seismic and timber models.
 */
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    public interface IGeometryDefinitionViewModelFactory
    {
        Task<IGeometryDefinitionViewModel> CreateForTypologyAsync(WizardGeometryDefinition geometryDefinition);
        Task<IGeometryDefinitionViewModel> CreateAllGeometriesAsync();
        Task<IGeometryDefinitionViewModel> CreateAllSeismicAsync();
        Task<IGeometryDefinitionViewModel> CreateAllTimberAsync();
    }
}
