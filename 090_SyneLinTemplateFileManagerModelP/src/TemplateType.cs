namespace SyneLin.TemplateFileManager.Model
{
    /// <summary>
    /// Kind of a template file of the store (the template tree shows each kind as its own item
    /// type). No file shows where a record's kind is read from: records are made as Section.
    /// </summary>
    public enum TemplateType
    {
        Section,
        Application,
        Reinforcement,
        Tendon,
        DRDDesignFile,
        DRDReinforcementFile,
        NormFactors,
        Gallery,
    }
}
