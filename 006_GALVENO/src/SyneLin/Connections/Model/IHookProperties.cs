using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Properties of a hook.
    /// </summary>
    public interface IHookProperties
    {
        /// <summary>
        /// Rotation of the hook about the bar.
        /// </summary>
        double HookRotation { get; set; }
    }
}
