/*
 * Mutable holder for one reinforcement entry with its number, diameter and label text; a new entry
 * starts with Count set to 1.
 */
namespace AnalysisModel
{
    public class CurrentReinforcementVM
    {
        public int Count { get; set; }
        public double Number { get; set; }
        public double Diameter { get; set; }
        public string DiameterName { get; set; }

        public CurrentReinforcementVM(double number, double diameter, string diamNameForLabel)
        {
            Number = number;
            Diameter = diameter;
            DiameterName = diamNameForLabel;
            Count = 1;
        }
    }
}
