using GALVENO.StructModel.Structure;
using System;

namespace AnalysisModel
{
    /// <summary>
    /// Enum determines Analysis Model component type created from Internal 1D Member component 
    /// </summary>
    public enum Physical1DCompType
    {
        cssComponent = 0,// design components like CssComponetSimplified or CssComponentFull (eg nodal)
        reinforcementBar = 1, // internal 1d components like InternalComponent1dRebar
        nodeComponent = 2 // internal 1d components placed on end of member i.e. IComponentCurveCrossSectionAtNode
    }

    /// <summary>
    /// Enum determines Analysis Model StifnessType
    /// </summary>
    public enum FormulationType
    {
        Standard = 0,
        WithShearAndTorsion = 1
    }
    /// <summary>
    /// Flags enum, so Shear | Torsion (value 3) marks both.
    /// </summary>
    [Flags]
    public enum InteractionType
    {
        None = 0,
        Shear = 1 << 0,
        Torsion = 1 << 1
    }
}
