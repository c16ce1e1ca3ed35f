using System;


namespace PrideZa.ConProjectManager
{
    /// <summary>
    /// Provides public descripiton of project selection
    /// </summary>
    public interface ISelectionProjectDescription
    {
        /// <summary>
        /// Display text for the stored node and members. It is not used to look them up again.
        /// </summary>
        string Node { get; }
        string Members { get; }
    }

    /// <summary>
    /// Represent serializable selection in Selection.dxf.ideasel
    /// </summary>
    [Serializable]
    public class SelectionProject : ISelectionProjectDescription
    {
        /// <summary>
        /// Name of the stored connection
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// full name of the tekla model
        /// </summary>
        public string TeklaProjectFileName { get; set; }

        /// <summary>
        /// EN, AISC, aso.
        /// </summary>
        public int DesignCode { get; set; }

        /// <summary>
        /// Returns Node name/id string
        /// </summary>
        public virtual string Node { get { return ""; } }

        /// <summary>
        /// Returns Beam name/id string
        /// </summary>
        public virtual string Members { get { return ""; } }
    }
}
