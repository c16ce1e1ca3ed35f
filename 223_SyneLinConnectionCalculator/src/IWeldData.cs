using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator
{
    /// <summary>
    /// The weld values the design code adapters read: the weld and its material strength fuw (Pa).
    /// </summary>
    public interface IWeldData
    {
        IOpenWeld Weld { get; set; }

        double Fuw { get; set; }
    }
}
