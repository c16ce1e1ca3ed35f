/*
 * Declares two interfaces, one for 1D and one for 2D reinforcement attributes, each with only a
 * settable Description string.
 */
using GALVENO.Services.Concrete.SectionModel;
using System.Xml.Serialization;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Common;

namespace GALVENO.Services.Concrete.Attributes
{
    public interface IReinforcement1DAttribute
    {
        string Description { get; set; }
    }

    public interface IReinforcement2DAttribute
    {
        string Description { get; set; }
    }
}
