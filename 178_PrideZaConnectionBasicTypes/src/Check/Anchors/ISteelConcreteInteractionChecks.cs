using GALVENO.Connections.Data.AutoDesign.ContextStructs;

namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
    public interface ISteelConcreteInteractionChecks
    {
        void InteractionTensionShearSteelConcreteCheck();
    }
}
