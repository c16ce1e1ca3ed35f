/*
 * Conditions for matching one member: continuity, static behaviour, pitch, direction and
 * cross-section form code text.
 */
namespace PrideZa.ConDesignProposer.Common
{
    public class MemberFilter
    {
        public ContinuityType ContinuityType { get; set; }

        public StaticBehaviourType StaticBehaviour { get; set; }

        public double Pitch { get; set; }

        public double Direction { get; set; }

        public string CssFormCode { get; set; }
    }
}
