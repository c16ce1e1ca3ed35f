/*
 * Declares read-only reinforcement properties; the only member is a mandrel diameter, which has no
 * setter.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Properties of reinforcement.
    /// </summary>
    public interface IReinforcementProperties
    {
       double MandrelDiameter { get; }
    }
}
