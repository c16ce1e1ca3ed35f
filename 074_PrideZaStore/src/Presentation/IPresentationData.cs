using GALVENO.DataModel;
using GALVENO.StructModel;
using SyneLin;
using PrideZa.Diagnostics;
using PrideZa.Public;
using PrideZa.Store.Services;
using PrideZa.Store.States;
using System.Collections.Generic;

namespace PrideZa.Store.Presentation
{
    /// <summary>
    /// Read model for the scene: project, storage, drawing setups, selections and connection
    /// states.
    /// </summary>
    public interface IPresentationData
    {
        /// <summary>
        /// Gets an idea project.
        /// </summary>
        IIdeaProject Project { get; }

        /// <summary>
        /// Gets drawing setup.
        /// </summary>
        public DrawingSetup DrawingSetup { get; }

        /// <summary>
        /// Gets label setup.
        /// </summary>
        public LabelSetup LabelSetup { get; }

        /// <summary>
        /// Gets result drawing setup.
        /// </summary>
        public ResultsDrawingSetup ResultsDrawingSetup { get; }

        /// <summary>
        /// Gets container storage.
        /// </summary>
        IContainerStorage Storage { get; }

        /// <summary>
        /// Gets structural model.
        /// </summary>
        IStructuralModel StructuralModel { get; }

        /// <summary>
        /// Gets or sets selected items.
        /// </summary>
        List<SelectedItem> SelectedItems { get; set; }

        /// <summary>
        /// Gets or sets previously selected items.
        /// </summary>
        List<SelectedItem> PreviouslySelectedItems { get; set; }

        /// <summary>
        /// Gets connections state.
        /// </summary>
        ConnectionsState ConnectionsState { get; }

        /// <summary>
        /// Gets or sets a flag whether it is
        /// to render all (e.g. material changes).
        /// </summary>
        bool RenderAll { get; set; }
    }

    /// <summary>
    /// Kind of scene content being shown or edited.
    /// </summary>
    public enum SceneAction
    {
        None,
        Loading,
        Reinforcement,
        Support,
        RenderingMode,
    }
}
