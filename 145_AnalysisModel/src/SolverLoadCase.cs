namespace AnalysisModel
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// A load case of the analysis model. Its loads carry the load case id as their set id, so the
    /// subcase names that id as its LOAD set; the gravity card is the last load card of a case.
    /// </summary>
    public class SolverLoadCase : AnalysisElemBase, ISolverLoadCase
    {
        public SolverLoadCase()
        {
            ForcesInNode = new List<ForceInNode>();
            MomentsInNode = new List<MomentInNode>();
            LoadLine = new List<IPload1>();
            LoadsSurface = new List<LoadSurface>();
            InitialStrain = new List<InitialStrainNode>();
            LoadsGravity = new List<LoadGravity>();
            LoadTemperatureTime = new List<ITload1>();
        }

        /// <inheritdoc />
        public int ID { get; set; }

        /// <inheritdoc />
        public int SpcID { get; set; }

        /// <summary>
        /// Gets the forces in nodes (FORCE cards).
        /// </summary>
        public IList<ForceInNode> ForcesInNode { get; private set; }

        /// <summary>
        /// Gets the moments in nodes (MOMENT cards).
        /// </summary>
        public IList<MomentInNode> MomentsInNode { get; private set; }

        /// <summary>
        /// Gets the distributed loads on 1D elements (PLOAD1 cards).
        /// </summary>
        public IList<IPload1> LoadLine { get; private set; }

        /// <summary>
        /// Gets the pressures on 2D elements.
        /// </summary>
        public IList<LoadSurface> LoadsSurface { get; private set; }

        /// <summary>
        /// Gets the initial strains in nodes (TEMP cards).
        /// </summary>
        public IList<InitialStrainNode> InitialStrain { get; private set; }

        /// <summary>
        /// Gets the gravity loads (GRAV cards).
        /// </summary>
        public IList<LoadGravity> LoadsGravity { get; private set; }

        /// <summary>
        /// Gets the temperature loads in time of a thermal analysis (data only: no line of the
        /// project shows their card, so the writer writes none).
        /// </summary>
        public IList<ITload1> LoadTemperatureTime { get; private set; }

        /// <summary>
        /// The subcase takes the number of the load case in the model; it names the constraint set
        /// when there is one, the load set by the load case id, and the initial strains (TEMP
        /// cards of the same set) when the case has some.
        /// </summary>
        public void WriteData(IList<string> writer, SolverAnalysisType analysisType, int setIndex)
        {
            writer.Add(string.Format(CultureInfo.InvariantCulture, "SUBCASE {0}", setIndex));
            if (SpcID > 0)
            {
                writer.Add(string.Format(CultureInfo.InvariantCulture, "SPC = {0}", SpcID));
            }
            writer.Add(string.Format(CultureInfo.InvariantCulture, "LOAD = {0}", ID));
            if (InitialStrain.Count > 0)
            {
                writer.Add(string.Format(CultureInfo.InvariantCulture, "TEMP(LOAD) = {0}", ID));
            }
        }

        /// <inheritdoc />
        public void WriteLoadImpulses(IList<string> writer)
        {
            foreach (var force in ForcesInNode)
            {
                writer.Add(force.ToString());
            }
            foreach (var moment in MomentsInNode)
            {
                writer.Add(moment.ToString());
            }
            foreach (var load in LoadLine)
            {
                writer.Add(load.ToString());
            }
            foreach (var load in LoadsSurface)
            {
                writer.Add(load.ToString());
            }
            foreach (var strain in InitialStrain)
            {
                writer.Add(strain.ToString());
            }
            foreach (var gravity in LoadsGravity)
            {
                writer.Add(gravity.ToString());
            }
        }
    }
}
