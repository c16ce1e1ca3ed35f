namespace GALVENO.Services.Setup.Concrete.Ec2;

/// <summary>
/// Scope of the cracked evaluation.
/// </summary>
public enum CrackedEvaluationScope
{
    /// <summary>
    /// In this case the cracked/uncracked evaluation is performed only for extreme.
    /// </summary>
    Extreme = 0,

    /// <summary>
    /// In this case the cracked/uncracked evaluation is performed for each section.
    /// </summary>
    Section = 1,

    /// <summary>
    /// In this case the cracked evaluation is always used for all sections.
    /// </summary>
    Always = 2
}
