using SyneLin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using PrideZa.Public;
using PrideZa.Store.States;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrideZa.Store.Services
{
    /// <summary>
    /// Bridge to an external CAD or FEA application for import, synchronisation and selection.
    /// </summary>
    public interface IBimService
    {
        /// <summary>
        /// Opens external BIM application and imports data
        /// </summary>
        /// <param name="type">Element type.</param>
        /// <param name="bulkSelection">Flag indicating whether to bulk select elements to import (more elements can be imported.)</param>
        Task<BimImportResult> ImportAsync(IIdeaProject project, SelectedItemType type, bool bulkSelection);

        /// <summary>
        /// Imports data without BIM aplpcation
        /// </summary>
        Task<BimImportResult> ImportFromFileAsync(IIdeaProject project, string filePath, ImportType type);

        /// <summary>
        /// Syncs selected elements
        /// </summary>
        Task<BimImportResult> SynchronizeAsync(IIdeaProject project, IEnumerable<SelectedItem> items);

        /// <summary>
        /// Selects the item in the external application, using the storage to look it up.
        /// </summary>
        void Select(SelectedItem item, GALVENO.DataModel.IContainerStorage storage);

        /// <summary>
        /// True when the connected application is a CAD application.
        /// </summary>
        bool IsCad();

        /// <summary>
        /// True when the connected application is an FEA application.
        /// </summary>
        bool IsFEA();

        /// <summary>
        /// Set while the external application is being activated.
        /// </summary>
        bool Activating { get; set; }
    }
}
