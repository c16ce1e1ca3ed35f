namespace AnalysisModelCreator
{
    using GALVENO.Services.Concrete.ReinforcedSection;

    /// <summary>
    /// Reinforced section with its start and end position
    /// </summary>
    public class ReinfSetionBox
    {
        //Reinforced section
        public virtual IReinforcedSection ReinforcedSection
        {
            // Virtual so derived boxes can provide the section differently.
            get; 
            set;
        }

        //Holds information whether the positions are relative
        private bool relative;
        /// <summary>
        /// When true, StartPosition and EndPosition are read as relative positions, not absolute
        /// lengths.
        /// </summary>
        public bool Relative
        {
            get => relative;
            set => relative = value;
        } 

        //Start position of section
        private double startPosition;
        /// <summary>
        /// No ordering against EndPosition is enforced.
        /// </summary>
        public double StartPosition
        {
            get { return startPosition; }
            set { startPosition = value; }
        }

        //End position of section
        private double endPosition; 
        public double EndPosition
        {
            get { return endPosition; }
            set { endPosition = value; }
        }
    }
}
