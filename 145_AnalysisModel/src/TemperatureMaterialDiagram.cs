using Perst;

namespace AnalysisModel
{
    /// <summary>
    /// Pairs one temperature with the ID of the stress-strain diagram used at that temperature. It
    /// is immutable after construction and stored through Perst.
    /// </summary>
    public class TemperatureMaterialDiagram : Persistent, ITemperatureMaterialDiagram
    {
        #region private members

        /// <summary>
        /// Temperature
        /// </summary>
        private double temperature;

        /// <summary>
        /// Identifier of the material diagram valid for the temperature
        /// </summary>
        private int diagramId;
        #endregion

        #region ctors

        public TemperatureMaterialDiagram(double temperature, int diagramId)
        {
            this.temperature = temperature;
            this.diagramId = diagramId;
        }
        #endregion

        #region interface
        /// <summary>
        /// Temperature
        /// </summary>
        public double Temperature
        {
            get
            {
                return temperature;
            }
        }

        /// <summary>
        /// Identifier of the material diagram
        /// </summary>
        public int DiagramId
        {
            get
            {
                return diagramId;
            }
        }
        #endregion
    }
}
