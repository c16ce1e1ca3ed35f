/*
 * Holds one US-tagged seismic group: a prequalified-connection switch and two enum choices, one
 * for frame system and one for connection type.
 */
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    [KeyPrefix("US")]
    public class SeismicityUS
    {
        public bool PrequalifiedConnection { get; set; }
        public MomentFrameSystem FrameSystem { get; set; }
        public PrequalifiedConnectionType ConnectionType { get; set; }
    }
}
